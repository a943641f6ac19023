/*
 * Presents one base card tile as it appears on one rotated or mirrored variation of its card. The
 * card index and tile index are remapped through PathfindingCardGenerator, while the hidden flag
 * and prefab name are read straight from the base tile.
 */
using System;
using Belsavel.Core;
using Belsavel.Game;
using X = Belsavel.Game.Pathfinding;

namespace BingoScripts.Pathfinding.Wrappers {
    public class PathfindingCardTileVariation : IDisposable, X.IPathfindingCardTile {
        
        private X.IPathfindingCardTile _baseTile;
        private int _variationIndex;
        private int _cardWidth;
        private int _cardHeight;

        public PathfindingCardTileVariation(X.IPathfindingCardTile cardTile, int cardWidth, int cardHeight, int variationIndex) {
            _baseTile = cardTile;
            _variationIndex = variationIndex;
            _cardHeight = cardHeight;
            _cardWidth = cardWidth;
        }


        /// <summary>
        /// Packs the base card index and the variation into one number. For example, base card 3
        /// with variation 5 gives 3 * 8 + 5 = 29, which PathfindingRoom.LoadCardByIndex splits back
        /// with / and %.
        /// </summary>
        public int CardIndex { get { return _baseTile.CardIndex * X.PathfindingCardGenerator.kNumCardVariations + _variationIndex; } }

        public int TileIndex { get {
            return X.PathfindingCardGenerator.GetTileIndexForCardVariation(_baseTile.TileIndex, _cardWidth, _cardHeight, _variationIndex);
        } }
        public bool IsHidden { get { return _baseTile.IsHidden; } }
        public string PrefabName { get { return _baseTile.PrefabName; } }
        /// <summary>
        /// Kept separate from the base tile, so marking a variation inactive does not affect the
        /// base; Dispose resets both.
        /// </summary>
        public bool IsInactive { get; set; }
        
        public void Dispose() {
            IsInactive = false;
            _baseTile.Dispose();
        }
    }
}
