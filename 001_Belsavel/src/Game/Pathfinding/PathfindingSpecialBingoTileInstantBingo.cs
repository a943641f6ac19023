/*
 * Wraps an existing instant bingo special tile, taking its card context at construction and
 * forwarding its id, prefab names, number-hiding flag and rewards.
 */
using System.Collections.Generic;

using Belsavel.Rewards;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// Instant bingo tile that daubs all tiles of the card directly, with the game manager's
    /// event listeners removed while the daubing runs.
    /// </summary>
    public class PathfindingSpecialBingoTileInstantBingo : ISpecialBingoTile, ISpecialBingoTileData
    {
        ISpecialBingoTile _wrappedTile;

        public PathfindingSpecialBingoTileInstantBingo(ISpecialBingoTile instantBingoTile)
        {
            _wrappedTile = instantBingoTile;
            CardContext = instantBingoTile.CardContext;
        }
        
        /// <summary>
        /// Settable, so the context can be replaced after construction, while the forwarded members
        /// always read from the wrapped tile.
        /// </summary>
        public ISpecialTileCardContext CardContext { get; set; }

        public int SpecialTileId { get { return _wrappedTile.SpecialTileId; } }
        public string TilePrefabName { get { return _wrappedTile.TilePrefabName; } }
        public string CollectedPrefabName { get { return _wrappedTile.CollectedPrefabName; } }
        public bool HidesTileNumber { get { return _wrappedTile.HidesTileNumber; } }
        public string ActivatedPrefabName { get { return _wrappedTile.ActivatedPrefabName; } }

        public List<IReward> Rewards { get { return _wrappedTile.Rewards; } }
        /// <summary>
        /// Activation does nothing; the work happens when the tile is collected.
        /// </summary>
        public void HandleSpecialTileActivated(IBingoTile tile)
        {
        }
        
        public void HandleSpecialTileCollected(IBingoTile tile)
        {
            // UpdateCardState runs once for the card after the listeners are restored, since the
            // daubs themselves happened while the listeners were removed.
            PathfindingGameManager.RemoveEventListeners();
            CardContext.DaubAllTiles();
            PathfindingGameManager.AddEventListeners();
            PathfindingGameManager.UpdateCardState(CardContext.CardIndex);
        }
    }
}
