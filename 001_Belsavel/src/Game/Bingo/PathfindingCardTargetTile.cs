/*
 * Represents a target tile on a pathfinding card that counts arriving characters against a fixed
 * capacity and forwards each arrival to subscribers. Both constructors go through Init, which
 * stores the wrapped card tile and zeroes the count; the message constructor first builds a
 * PathfindingCardTile from the message. PathfindingCardCharacterTile calls HandleCharacterArrived
 * when a queued path ends on this tile.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;

namespace Belsavel.Game.Bingo {
    public class PathfindingCardTargetTile : IDisposable, IPathfindingCardTargetTile {

        /// <summary>
        /// Starts as an empty delegate so it can be invoked with no subscribers and no null check.
        /// </summary>
        private Action<IPathfindingCardCharacterTile> _characterArrivedToTarget = delegate { };

        public PathfindingCardTargetTile(PathfindingCardTargetTileMessage message, int cardIndex) {
            IPathfindingCardTile cardTile = new PathfindingCardTile(message.pathfindingCardTileMessage, cardIndex);
            Init(message.targetTileId, message.capacity, cardTile);
        }


        public PathfindingCardTargetTile(int targetTileId, int capacity, IPathfindingCardTile cardTile) {
            Init(targetTileId, capacity, cardTile);
        }

        public event Action<IPathfindingCardCharacterTile> CharacterArrivedToTarget
        {
            add { _characterArrivedToTarget += value; }
            remove { _characterArrivedToTarget -= value; }
        }

        public int TargetTileId { get; private set; }
        public int Capacity { get; private set; }
        public int CurrentCapacity { get; private set; }
        public IPathfindingCardTile PathfindingCardTile { get; private set; }


        /// <summary>
        /// Zeroes the arrival count before disposing the wrapped tile; for the tile classes shown
        /// here, disposing that tile also clears its inactive flag.
        /// </summary>
        public void Dispose() {
            this.ResetCapacity();
            this.PathfindingCardTile.Dispose();
        }

        private void Init(int targetTileId, int capacity, IPathfindingCardTile cardTile) {
            this.PathfindingCardTile = cardTile;
            TargetTileId = targetTileId;
            Capacity = capacity;
            ResetCapacity();
        }

        private void ResetCapacity() {
            CurrentCapacity = 0;
        }

        /// <summary>
        /// Marks the wrapped tile inactive only when the count equals Capacity. With capacity 2,
        /// the flag is set on the second arrival; later arrivals push the count past Capacity, and
        /// a capacity of 0 or less never sets it. Subscribers are notified on every arrival either
        /// way.
        /// </summary>
        public void HandleCharacterArrived(IPathfindingCardCharacterTile characterTile) {
            CurrentCapacity += 1;
            if(CurrentCapacity == Capacity) {
                this.PathfindingCardTile.IsInactive = true;
            }

            _characterArrivedToTarget(characterTile);
        }
    }

}
