/*
 * Drives the view of a target tile. It listens for arrivals of every character on the same card
 * and reacts only when an arrival's target coordinates map to this tile. On a match, it plays the
 * current room's reached-target effect on the tile view. If the card tile has become inactive, it
 * also destroys the tile object and blocks any later re-creation. Subscriptions cover the
 * character tiles registered when the constructor runs, and Dispose removes them from the tiles
 * registered at that moment.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// Pathfinding target prefab controller.
    /// </summary>
    public class PathfindingTargetTileViewController : PathfindingTileViewController 
    {
        private bool _hasReachedCapacity;

        public PathfindingTargetTileViewController(IBingoCardController cardController, IBingoTileData tileData) : base(cardController, tileData)
        {
            var characterTiles = PathfindingRegistry.GetCharacterTiles(cardController.CardIndex);
            foreach(var characterTile in characterTiles)
            {
                characterTile.CharacterController.CharacterArrivedToTarget += this.HandleCharacterArrivedToTarget;
            }
        }

        private IPathfindingCardTargetTile PathfindingCardTarget
        {
            get
            {
                return PathfindingRegistry.GetTargetTile(_cardController.CardIndex, _tileData.Index);
            }
        }

        public override void Dispose()
        {
            var characterTiles = PathfindingRegistry.GetCharacterTiles(_cardController.CardIndex);
            foreach(var characterTile in characterTiles)
            {
                characterTile.CharacterController.CharacterArrivedToTarget -= this.HandleCharacterArrivedToTarget;
            }

            base.Dispose();
        }

        private void HandleCharacterArrivedToTarget(IPathfindingCharacterController characterController, IPathfindingCharacterCommand characterCommand)
        {
            var tileData = _cardController.GetTileWithCoordinates(characterCommand.Target);
            // Each target controller receives every character's arrival, so arrivals at other
            // tiles on the card return here.
            if(tileData.Index != _tileData.Index)
            {
                return;
            }

            var room = PathfindingRegistry.GetCurrentPathfindingRoom();
            // The effect is skipped while no tile view is set, but the inactive check below still
            // runs.
            if(_tileView != null)
            {
                _tileView.CreateEffect(room.AssetData.CharacterReachedTargetPrefabName);
            }

            if(PathfindingCardTarget.PathfindingCardTile.IsInactive)
            {
                Object.Destroy(_tileObject);
                _tileObject = null;
                _hasReachedCapacity = true;
            }
        }

        protected override void InstantiatePrefab ()
        {
            if(_hasReachedCapacity)
            {
                return;
            }

            base.InstantiatePrefab();
        }
    }
}
