/*
 * Copies a base card's tile layout under one of the eight transforms. Target and character tiles
 * are rebuilt around PathfindingCardTileVariation wrappers of the base tiles and stored under
 * remapped keys, while special tile objects are shared with the base. Win conditions are read from
 * the base card, and the card index packs the base index with the variation.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using BingoScripts.Pathfinding.Wrappers;


namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCardVariation : IPathfindingCard
    {

        private IPathfindingCard _baseCard;
        private int _variationIndex;
        private int _cardWidth;
        private int _cardHeight;

        public PathfindingCardVariation(IPathfindingCard card, int width, int height, int variationIndex)
        {
            _baseCard = card;
            _variationIndex = variationIndex;
            _cardWidth = width;
            _cardHeight = height;

            this.TargetTiles = new Dictionary<int, IPathfindingCardTargetTile>();
            foreach (var targetTilePair in card.TargetTiles)
            {
                var baseTargetTile = targetTilePair.Value;
                var baseTile = baseTargetTile.PathfindingCardTile;
                var variationTile = new PathfindingCardTileVariation(baseTile, _cardWidth, _cardHeight, _variationIndex);
                // A new target object is made with the base id and capacity, so its arrival count
                // and subscribers are separate from the base target, while the wrapper still leads
                // to the base tile.
                var variationTargetTile = new PathfindingCardTargetTile(baseTargetTile.TargetTileId, baseTargetTile.Capacity, variationTile);
                // The key is remapped from the dictionary key, while the wrapper remaps the base
                // tile's own index; these agree for a PathfindingCard, which keys each tile by its
                // tileIndex.
                var variationTileIndex = PathfindingCardGenerator.GetTileIndexForCardVariation(targetTilePair.Key, _cardWidth, _cardHeight, _variationIndex);
                this.TargetTiles[variationTileIndex] = variationTargetTile;
            }

            this.CharacterTiles = new Dictionary<int, IPathfindingCardCharacterTile>();
            foreach (var characterTilePair in card.CharacterTiles)
            {
                var characterTile = characterTilePair.Value;
                var baseTile = characterTile.PathfindingCardTile;
                var variationTile = new PathfindingCardTileVariation(baseTile, _cardWidth, _cardHeight, _variationIndex);
                // The new character tile builds its own controller from the wrapper's packed card
                // index and remapped tile index, independent of the base character's controller.
                var variationCharacterTile = new PathfindingCardCharacterTile(characterTile.CharacterTileId, variationTile);
                var variationTileIndex = PathfindingCardGenerator.GetTileIndexForCardVariation(characterTilePair.Key, _cardWidth, _cardHeight, _variationIndex);
                this.CharacterTiles[variationTileIndex] = variationCharacterTile;
            }

            // Special tiles are shared with the base card and only re-keyed.
            this.SpecialTiles = new Dictionary<int, ISpecialBingoTile>();
            foreach (var specialTilePair in card.SpecialTiles)
            {

                var variationTileIndex = PathfindingCardGenerator.GetTileIndexForCardVariation(specialTilePair.Key, _cardWidth, _cardHeight, _variationIndex);
                this.SpecialTiles[variationTileIndex] = specialTilePair.Value;
            }

        }

        public int CardIndex {
            // Uses the same packing as the tile wrapper, so the card and its tiles report the same
            // index; for example, variation 0 of card 2 gives 16.
            get { return _baseCard.CardIndex * PathfindingCardGenerator.kNumCardVariations + _variationIndex; }
        }

        public int WinConditionCharacterCount {
            get { return _baseCard.WinConditionCharacterCount; }
        }

        public int WinConditionTargetCount {
            get { return _baseCard.WinConditionTargetCount; }
        }

        public Dictionary<int, IPathfindingCardTargetTile> TargetTiles { get; private set; }
        public Dictionary<int, ISpecialBingoTile> SpecialTiles { get; private set; }
        public Dictionary<int, IPathfindingCardCharacterTile> CharacterTiles { get; private set; }
    }
}
