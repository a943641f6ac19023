/*
 * Animates the main camera from its current position to a fixed target through the
 * CameraController's AnimateToPosition state, and back again on Undo. Execute and Stop log a
 * warning and return early when something they need is missing, while Undo returns silently.
 * Static events mark the start and end of both moves. Only the reverse move restores the starting
 * state.
 */
namespace Belsavel.Actions
{
    using Belsavel.CameraTools;
    using Belsavel.Core;
    using UnityEngine;
    using System;

    public class GameActionZoomToPosition : IGameAction
    {
        #region Static Event Handlers
        /// <summary>
        /// The events start as empty delegates so they can be invoked without null checks.
        /// </summary>
        public static Action CameraZoomedToPositionStarted = delegate{};
        public static Action CameraZoomedToPositionFinished = delegate{};
        public static Action CameraUndoZoomedToPositionFinished = delegate{};
        public static Action CameraUndoZoomedToPositionStarted = delegate{};
        #endregion

        #region Class Members
        private Vector3 _targetPosition;
        #endregion

        #region Constructor
        public GameActionZoomToPosition(Vector3 targetPosition)
        {
            _targetPosition = targetPosition ;
        }
        #endregion
        #region Methods
        public void Execute()
        {
            if (Camera.main == null)
            {
                Debug.LogWarning("Failed to find main camera for GameActionZoomToPosition - will not execute!");
                return;
            }

            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null)
            {
                Debug.LogWarning("Failed to find cameraController for GameActionZoomToPosition - will not execute!");
                return;
            }

            cameraController.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);
            
            // Using as means a mismatched state type gives null and the warning below instead of
            // throwing. The state change has already happened by then.
            var animState = cameraController.GetCurrentState() as CameraStateAnimateTo;
            
            if (animState == null)
            {
                Debug.LogWarning("Failed to change to AnimateToPosition state for GameActionZoomToPosition - will not execute!");
                return;
            }
            CameraZoomedToPositionStarted();
            animState.PlayAnimationToPosition(cameraController.transform.position, _targetPosition, ()=>
            {
                // The finished event fires straight on completion, not a frame later as in Undo,
                // and the controller stays in the animate-to state.
                CameraZoomedToPositionFinished();
            });
        }

        public void Stop()
        {
            if (Camera.main == null)
            {
                Debug.LogWarning("Failed to find main camera for GameActionZoomToPosition - will not stop!");
                return;
            }

            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null)
            {
                Debug.LogWarning("Failed to find camera for GameActionZoomToPosition - will not stop!");
                return;
            }

            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        public void Undo ()
        {
            if (Camera.main == null) return;
            
            var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null) return;

            // Undo acts only while the animate-to state is still current; after Stop or another
            // state change the reverse move is skipped.
            var currentState = cameraController.GetCurrentState() as CameraStateAnimateTo;
            if (currentState == null) return;
            
            
            CameraUndoZoomedToPositionStarted();
            // The reverse move starts from the stored target, not the camera's present position.
            currentState.PlayAnimationToPosition(_targetPosition, currentState.CameraCachePosition, () =>
            {
                cameraController.ChangeState(cameraController.GetStartingState().StateID);
                CoroutineHelper.WaitOneFrame(()=>CameraUndoZoomedToPositionFinished());
                });
        }
        #endregion
    }
}
