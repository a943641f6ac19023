/*
 * Builds bingo tiles for a room that has pathfinding data, loading the room once in the
 * constructor and looking up the card by index for each tile. Cards that fail IsValid fall back to
 * the plain BingoTileFactory. For valid cards, a tile index listed among the character tiles or
 * target tiles gets a tile with the matching delegate. Otherwise a tile with the normal delegate
 * is returned, carrying the card's special tile if one is listed at that index.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingBingoTileFactory : IBingoTileFactory
    {
        IPathfindingRoom        _pathfindingRoom;
        IBingoTileFactory       _defaultFactory;

        public PathfindingBingoTileFactory(int roomId)
        {
            _pathfindingRoom = PathfindingManagerFactory.GetManager().LoadPathfindingRoomByRoomId(roomId);
            _defaultFactory = new BingoTileFactory();
        }

        #region IBingoTileFactory

        public IBingoTile MakeBingoTile(int cardIndex, int tileIndex, int number)
        {
            IPathfindingCard pathfindingCard = _pathfindingRoom.LoadCardByIndex(cardIndex);
            
            if (!pathfindingCard.IsValid())
            {
                return _defaultFactory.MakeBingoTile(cardIndex, tileIndex, number);
            }

            IBingoTile pathfindingBingoTile  = new PathfindingBingoTile(tileIndex, number, new PathfindingNormalBingoTileDelegate());
            
            if (pathfindingCard.SpecialTiles.ContainsKey(tileIndex))
            {
                pathfindingBingoTile.SetSpecialTile(pathfindingCard.SpecialTiles[tileIndex]);
            }

            // The character and target branches build fresh tiles, so the special tile set above
            // is not carried onto them. An index present in both maps takes the character branch.
            if (pathfindingCard.CharacterTiles.ContainsKey(tileIndex))
            {
                IPathfindingCardCharacterTile characterTile = pathfindingCard.CharacterTiles[tileIndex];
                IPathfindingBingoTileDelegate tileDelegate = new PathfindingCharacterBingoTileDelegate(characterTile);
                return new PathfindingBingoTile(tileIndex, number, tileDelegate);
            }

            if (pathfindingCard.TargetTiles.ContainsKey(tileIndex))
            {
                IPathfindingCardTargetTile targetTile = pathfindingCard.TargetTiles[tileIndex];
                IPathfindingBingoTileDelegate tileDelegate = new PathfindingTargetBingoTileDelegate(targetTile);
                return new PathfindingBingoTile(tileIndex, number, tileDelegate);
            }
            
            return pathfindingBingoTile;
        }

        #endregion
    }
}
