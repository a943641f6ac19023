/*
 * Creates the eight rotated and mirrored versions of a pathfinding card and maps tile indices into
 * them. Initialize must supply the game type provider and room list first. Until then, or when the
 * room id is not valid, MakeCardVariation returns the null card. Width and height come from the
 * room's game type, and the same index mapping serves the variation's dictionary keys and its
 * wrapped tiles' indices.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding {

    public static class PathfindingCardGenerator {
        /// <summary>
        /// Card indices are packed as base * kNumCardVariations + variation in both variation
        /// classes and unpacked in PathfindingRoom, so changing this count changes every packed
        /// index.
        /// </summary>
        public const int kNumCardVariations = 8;

        private static IGameTypeProvider _gameTypeProvider;
        private static IRoomList _roomList;

        public static void Initialize(IGameTypeProvider gameTypeProvider, IRoomList roomList) {
            _gameTypeProvider = gameTypeProvider;
            _roomList = roomList;
        }

        public static IPathfindingCard MakeCardVariation(IPathfindingCard card, int roomId, int variationIndex) {
            if(_gameTypeProvider == null) {
                return NullPathfindingCard.Instance;
            }

            if(_roomList == null) {
                return NullPathfindingCard.Instance;
            }

            // Find game type
            var room = _roomList.LoadById(roomId);
            if(!room.IsValid()) {
                return NullPathfindingCard.Instance;
            }
            var gameType = _gameTypeProvider.LoadById(room.GameTypeId);

            return new PathfindingCardVariation(card, gameType.CardWidth, gameType.CardHeight, variationIndex);
        }
        
        /// <summary>
        /// Variations 0 to 3 are the identity and rotations by 90, 180 and 270. Variations 4 to 7
        /// first mirror columns and then rotate by 0, 270, 180 and 90. Any index outside 0 to 7
        /// returns the tile index unchanged.
        /// </summary>
        public static int GetTileIndexForCardVariation(int tileIndex, int cardWidth, int cardHeight, int variationIndex) {
            int variationTileIndex = tileIndex;
            switch(variationIndex) {
                case 0:
                    variationTileIndex = tileIndex;
                    break;
                case 1:
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy90(tileIndex, cardWidth, cardHeight);
                    break;
                case 2:
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy180(tileIndex, cardWidth, cardHeight);
                    break;
                case 3:
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy270(tileIndex, cardWidth, cardHeight);
                    break;
                case 4:
                    variationTileIndex = MatrixArrayUtils.GetColumnMirroredIndex(tileIndex, cardWidth, cardHeight);
                    break;
                case 5:
                    variationTileIndex = MatrixArrayUtils.GetColumnMirroredIndex(tileIndex, cardWidth, cardHeight);
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy270(variationTileIndex, cardWidth, cardHeight);
                    break;
                case 6:
                    variationTileIndex = MatrixArrayUtils.GetColumnMirroredIndex(tileIndex, cardWidth, cardHeight);
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy180(variationTileIndex, cardWidth, cardHeight);
                    break;
                case 7:
                    variationTileIndex = MatrixArrayUtils.GetColumnMirroredIndex(tileIndex, cardWidth, cardHeight);
                    variationTileIndex = MatrixArrayUtils.GetRotatedIndexBy90(variationTileIndex, cardWidth, cardHeight);
                    break;
                default:
                    variationTileIndex = tileIndex;
                    break;
            }
            return variationTileIndex;
        }

    }
}
