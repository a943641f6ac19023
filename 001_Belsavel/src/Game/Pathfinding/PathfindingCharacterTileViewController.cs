/*
 * Drives the view of a character tile on a bingo card. When the tile's prefab appears, it hands
 * the prefab's move-handling component to the character's controller and starts or resumes that
 * character's movement. When the character arrives and its card tile has become inactive, it
 * destroys the tile object. The character controller is looked up through PathfindingRegistry by
 * card index and tile index on every access. The arrival handler is subscribed in the constructor
 * and unsubscribed only in Dispose.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// Pathfinding character tile prefab controller.
    /// </summary>
    public class PathfindingCharacterTileViewController : PathfindingTileViewController
    {
        private bool _hasBeenDestroyed;
        private IPathfindingCharacterMoveHandler _moveHandler;

        public PathfindingCharacterTileViewController(IBingoCardController cardController, IBingoTileData tileData) : base(cardController, tileData)
        {
            CharacterController.CharacterArrivedToTarget += this.HandleCharacterArrivedToTarget;
        }

        private IPathfindingCardCharacterTile PathfindingCardCharacter
        {
            get
            {
                return PathfindingRegistry.GetCharacterTile(_cardController.CardIndex, _tileData.Index);
            }
        }

        private IPathfindingCharacterController CharacterController
        {
            get
            {
                return PathfindingCardCharacter.CharacterController;
            }
        }

        public override void  HandleTileViewWillBeDismissed (BingoTileView tileView)
        {
            // Pauses the character before the base cleanup destroys the tile object, so movement
            // can be resumed on the next prefab.
            CharacterController.PauseMovement();
            base.HandleTileViewWillBeDismissed (tileView);
        }

        public override void Dispose()
        {
            CharacterController.CharacterArrivedToTarget -= this.HandleCharacterArrivedToTarget;
            base.Dispose();
        }

        protected override void HandleTilePrefabInstantiated(GameObject tilePrefab)
        {
            _moveHandler = tilePrefab.GetComponent<PathfindingCharacterMoveHandlingBehaviour>();

            var tileCoordinates = _cardController.GetTileCoordinates(PathfindingCardTile.TileIndex);
            CharacterController.SetMoveHandler(_moveHandler);
            // The first instantiation starts the character at this tile's coordinates. Later ones,
            // such as after the view was dismissed and presented again, resume the paused movement
            // instead.
            if(!CharacterController.IsInitialized)
            {
                CharacterController.StartMovement(tileCoordinates);
            }
            else
            {
                CharacterController.ResumeMovement();
            }

            base.HandleTilePrefabInstantiated(tilePrefab);
        }

        protected override void InstantiatePrefab ()
        {
            // Once the arrival handler has destroyed the object, presenting the tile again creates
            // no new prefab.
            if(_hasBeenDestroyed)
            {
                return;
            }

            base.InstantiatePrefab();
        }

        private void HandleCharacterArrivedToTarget(IPathfindingCharacterController characterController, IPathfindingCharacterCommand characterCommand)
        {
            if(PathfindingCardCharacter.PathfindingCardTile.IsInactive)
            {
                Object.Destroy(_tileObject);
                _tileObject = null;
                _hasBeenDestroyed = true;
            }
        }
    }
}
