/*
 * Builds a room from its server message and holds all eight variations of every card under a
 * "card,variation" string key. Each message card is built once and expanded through
 * PathfindingCardGenerator, and LoadCardByIndex splits a packed index back into those two parts.
 * When the message has no asset data, a null asset object is used.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Pathfinding {
    public class PathfindingRoom : IPathfindingRoom {
        private PathfindingRoomMessage _message;
        private Dictionary<string, IPathfindingCard> _pathfindingCards;
        public PathfindingRoom(PathfindingRoomMessage message) {
            _message = message;

            _pathfindingCards = new Dictionary<string, IPathfindingCard>();
            if(_message.pathfindingCards != null) {
                for(int i = 0; i < _message.pathfindingCards.Length; ++i) {
                    var pathfindingCard = new PathfindingCard(_message.pathfindingCards[i]);
                    for(int variationIndex = 0; variationIndex < PathfindingCardGenerator.kNumCardVariations; variationIndex++) {
                        var key = this.GetKeyForCard(pathfindingCard.CardIndex, variationIndex);
                        // If the generator has not been initialized, every stored entry is the
                        // null card. Cards with the same index overwrite earlier ones.
                        _pathfindingCards[key] = PathfindingCardGenerator.MakeCardVariation(pathfindingCard, _message.pathfindingRoomId, variationIndex);
                    }

                }
            }

            if(message.roomAssetData != null) {
                this.AssetData = new PathfindingRoomAssetData(message.roomAssetData);
            }
            else {
                this.AssetData = NullPathfindingRoomAssetData.Instance;
            }
        }

        public bool CanCharacterContinueMoving {
            get { return _message.canCharacterContinueMove; }
        }

        public bool UseUniqueBackgroundForConnectedTiles {
            get { return _message.useUniqueBackgroundForConnectedTiles; }
        }

        public int TutorialId {
            get { return _message.tutorialId; }
        }

        public IPathfindingRoomAssetData AssetData { get; private set; }
        /// <summary>
        /// For example, index 29 gives variation 29 % 8 = 5 and card 29 / 8 = 3, so the key is
        /// "3,5". Index -1 gives key "0,-1", which is never stored, so the null card is returned.
        /// </summary>
        public IPathfindingCard LoadCardByIndex(int cardIndex) {
            var mappedVariationIndex = cardIndex % PathfindingCardGenerator.kNumCardVariations;
            var mappedCardIndex = cardIndex / PathfindingCardGenerator.kNumCardVariations;
            var key = this.GetKeyForCard(mappedCardIndex, mappedVariationIndex);
            if(!_pathfindingCards.ContainsKey(key)) {
                return NullPathfindingCard.Instance;
            }
            return _pathfindingCards[key];
        }

        private string GetKeyForCard(int cardIndex, int variationIndex) {
            return string.Format("{0},{1}", cardIndex, variationIndex);
        }

    }

}
