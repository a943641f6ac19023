/*
 * Builds a pathfinding card from its server message, turning the character, target and preset tile
 * arrays into dictionaries keyed by tile index. Character and target tiles are given the card
 * index read from the message, and preset tiles are created by id through the special tile
 * manager. Card index and win conditions are read from the message on every access.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;


namespace Belsavel.Game.Pathfinding {
    public class PathfindingCard : IPathfindingCard {

        private PathfindingCardMessage _message;

        public PathfindingCard(PathfindingCardMessage message) {
            _message = message;
            CharacterTiles = new Dictionary<int, IPathfindingCardCharacterTile>();
            // A missing array leaves its dictionary empty, entries with no tile message are
            // skipped, and when two entries share a tile index the later one replaces the earlier.
            if(message.characterTiles != null) {
                for(int i = 0; i < message.characterTiles.Length; ++i) {
                    var characterTileMessage = message.characterTiles[i];
                    if(characterTileMessage.pathfindingCardTileMessage == null) {
                        continue;
                    }
                    // this.CardIndex reads _message, which is assigned at the start of the
                    // constructor, so the value is already available here.
                    CharacterTiles[characterTileMessage.pathfindingCardTileMessage.tileIndex] = new PathfindingCardCharacterTile(characterTileMessage, this.CardIndex);
                }
            }

            TargetTiles = new Dictionary<int, IPathfindingCardTargetTile>();
            if(message.targetTiles != null) {
                for(int i = 0; i < message.targetTiles.Length; ++i) {
                    var targetTileMessage = message.targetTiles[i];
                    if(targetTileMessage.pathfindingCardTileMessage == null) {
                        continue;
                    }
                    TargetTiles[targetTileMessage.pathfindingCardTileMessage.tileIndex] = new PathfindingCardTargetTile(targetTileMessage, this.CardIndex);
                }
            }

            SpecialTiles = new Dictionary<int, ISpecialBingoTile>();
            if(message.presetTiles != null) {
                for(int i = 0; i < message.presetTiles.Length; ++i) {
                    // Preset tiles are not filtered: each entry asks the manager for a new tile,
                    // and a repeated tileIndex keeps the last one made.
                    var tile = SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile(message.presetTiles[i].specialTileId);
                    this.SpecialTiles[message.presetTiles[i].tileIndex] = tile;
                }
            }
        }

        public int CardIndex {
            get { return _message.cardIndex; }
        }

        public int WinConditionCharacterCount {
            get { return _message.winConditionCharacterCount; }
        }

        public int WinConditionTargetCount {
            get { return _message.winConditionTargetCount; }
        }

        public Dictionary<int, ISpecialBingoTile> SpecialTiles { get; private set; }
        public Dictionary<int, IPathfindingCardCharacterTile> CharacterTiles { get; private set; }
        public Dictionary<int, IPathfindingCardTargetTile> TargetTiles { get; private set; } 
    }

}
