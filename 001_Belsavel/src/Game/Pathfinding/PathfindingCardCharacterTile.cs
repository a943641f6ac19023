/*
 * Represents a character tile on a pathfinding card: it owns a character controller created at its
 * start tile, and it tracks the current tile, the queued path segments and the target ids already
 * reached. QueuePath sends a segment to the controller, records it, moves the current index to the
 * destination and, when the registry has a target tile there for this card, runs the arrival
 * sequence. Dispose returns position and history to the start before releasing the tile and the
 * controller.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding {
    public class PathfindingCardCharacterTile : IDisposable, IPathfindingCardCharacterTile {

        private PathfindingCharacterPath _pathTaken;

        private HashSet<int> _targetTilesReached; 

        /// <summary>
        /// Starts as an empty delegate so the event can be raised with no subscribers.
        /// </summary>
        private PathfindingCharacterArrivedToTargetEvent _characterArrivedToTarget = delegate { };

        public PathfindingCardCharacterTile(PathfindingCardCharacterTileMessage message, int cardIndex) {
            IPathfindingCardTile cardTile = new PathfindingCardTile(message.pathfindingCardTileMessage, cardIndex);
            Init(message.characterTileId, cardTile);
        }

        public PathfindingCardCharacterTile(int characterTileId, IPathfindingCardTile cardTile) {
            Init(characterTileId, cardTile);
        }

        public event PathfindingCharacterArrivedToTargetEvent CharacterArrivedToTarget
        {
            add { _characterArrivedToTarget += value; }
            remove { _characterArrivedToTarget -= value; }
        }

        public int CharacterTileId { get; private set; }
        public IPathfindingCardTile PathfindingCardTile { get; private set; }
        public bool IsPathPending { get { return CharacterController.IsProcessingPath; } }
        public int CurrentTileIndex { get; private set; }
        public IEnumerable<IntVector2> PathTaken { get { return _pathTaken.Path; } }
        public IPathfindingCharacterController CharacterController { get; private set; }

        private void Init(int characterTileId, IPathfindingCardTile cardTile) {
            CharacterTileId = characterTileId;
            PathfindingCardTile = cardTile;
            CharacterController = new PathfindingCharacterController(this.PathfindingCardTile.CardIndex, this.PathfindingCardTile.TileIndex);

            // Must run after PathfindingCardTile is set, because ResetPosition reads the start
            // index from it.
            ResetPosition();
        }

        public void Dispose() {
            this.ResetPosition();
            this.PathfindingCardTile.Dispose();
            this.CharacterController.Dispose();
        }

        private void ResetPosition() {
            // For a variation tile, TileIndex is already the remapped index, so the character
            // starts on the transformed position.
            this.CurrentTileIndex = this.PathfindingCardTile.TileIndex;
            this._pathTaken = new PathfindingCharacterPath();
            this._targetTilesReached = new HashSet<int>();
        }

        /// <summary>
        /// The destination comes from tileData.Index, not from endIndex. The target lookup uses
        /// this tile's card index, which for a variation is the packed base * 8 + variation value.
        /// </summary>
        public void QueuePath(IBingoTileData tileData, PathfindingCharacterPath path, int startIndex, int endIndex) {
            CharacterController.QueuePath(path, startIndex, endIndex);
            _pathTaken.AddPath(path, startIndex, endIndex);
            this.CurrentTileIndex = tileData.Index;

            var cardIndex = this.PathfindingCardTile.CardIndex;
            if(PathfindingRegistry.HasTargetTile(cardIndex, this.CurrentTileIndex)) {
                var targetTile = PathfindingRegistry.GetTargetTile(cardIndex, this.CurrentTileIndex);
                HandleArrivedToTarget(targetTile);
            }
        }

        public bool HasReachedTile(int targetTileId) {
            return this._targetTilesReached.Contains(targetTileId);
        }

        /// <summary>
        /// Order of steps: record the target id, let the target count the arrival, mark this tile
        /// inactive if the room stops characters at targets, queue the animation, then notify
        /// listeners. Reaching the same target twice leaves the set unchanged but counts again on
        /// the target.
        /// </summary>
        private void HandleArrivedToTarget(IPathfindingCardTargetTile targetTile) {
            this._targetTilesReached.Add(targetTile.TargetTileId);
            targetTile.HandleCharacterArrived(this);
            if(!PathfindingRegistry.GetCurrentPathfindingRoom().CanCharacterContinueMoving) {
                PathfindingCardTile.IsInactive = true;
            }
            CharacterController.QueueArrivedToTargetAnimation();
            _characterArrivedToTarget(this, targetTile);
        }
    }

}
