/*
 * Gives a read-only view of one tile's message data, together with the index of its card and a
 * settable inactive flag. Dispose clears only that flag.
 */
using System;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;

namespace Belsavel.Game.Bingo {

    public class PathfindingCardTile : IDisposable, IPathfindingCardTile {
        private PathfindingCardTileMessage _message;

        public PathfindingCardTile(PathfindingCardTileMessage message, int cardIndex) {
            _message = message;
            CardIndex = cardIndex;
        }

        public int CardIndex { get; private set; }
        public bool IsInactive { get; set; }

        public int TileIndex {
            get { return _message.tileIndex; }
        }

        public bool IsHidden {
            get { return _message.isHidden; }
        }

        public string PrefabName {
            get { return _message.prefabName; }
        }


        public void Dispose() {
            IsInactive = false;
        }
    }

}
