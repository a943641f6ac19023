/*
 * Animates the main camera to a point set back from a target transform along a given rotation,
 * then back again on Undo, through the camera controller's animate-to state. The target position
 * and rotation are computed once in the constructor. With a null transform nothing is initialized,
 * and Execute, Stop and Undo return at once. Static callbacks announce the start and end of both
 * the forward and the undo animation; each end callback fires one frame after its animation
 * completes. Stop switches the controller to its starting state. Undo plays the reverse animation
 * to the state's cached position and rotation, then switches to the starting state.
 */
using System;
using Belsavel.CameraTools;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Actions
{
    /// <summary>
    /// Camera move locks camera into position, no user input is accepted and camera is reset after Undo.
    /// </summary>
    public class GameActionZoomToTransformAndRotate : IGameAction
    {
        /// <summary>
        /// Set to empty lambdas so they can be invoked without a null check.
        /// </summary>
        public static Action CameraActionStarted = () => { };
        public static Action CameraActionFinished = () => { };
        public static Action CameraUndoActionStarted = () => { };
        public static Action CameraUndoActionFinished = () => { };
        
        private const float kDefaultZoomDistance = 5;
        
        private Vector3? _transformPosition;
        private float _zoomDistance;
        private Vector3 _offset;

        private Vector3 _targetPosition;
        private Vector3 _targetRotation;
        private bool _initialized;
        
        public GameActionZoomToTransformAndRotate(Transform transform, float zoomDistance = kDefaultZoomDistance, 
                                                  Vector3 targetRotation = default(Vector3), 
                                                  Vector3 positionOffset = default(Vector3))
        {
            if (transform == null)
            {
                // super safe, just in case something goes bad.
                return;
            }
            Initialize(transform.position, zoomDistance, targetRotation, positionOffset);
        }
        
        private void Initialize(Vector3 transformPosition, float zoomDistance, Vector3 targetRotation, Vector3 offset)
        {
            _transformPosition = transformPosition;	
            // Unlike GameActionZoomToTransform, a zero or negative distance is kept as given.
            _zoomDistance = zoomDistance;
            _offset = offset;
            _targetRotation = targetRotation;
            // The set-back direction comes from the target rotation, not the current camera;
            // example: target (0,0,0), rotation zero, distance 5 and no offset give (0,0,-5).
            _targetPosition = _transformPosition.Value - Quaternion.Euler(_targetRotation) * Vector3.forward*_zoomDistance + _offset;
            _initialized = true;
        }
        
        public void Execute()
        {
            // If it wasn't initialized, do nothing.
            if(!_initialized)
            {
                return;
            }
            var cameraCntl = Camera.main.GetComponent<CameraController>();
            // change state to get the most updated states data.
            cameraCntl.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);
            // The cast assumes ChangeState made an AnimateTo state current; any other type throws
            // an InvalidCastException.
            var state = (CameraStateAnimateTo)cameraCntl.GetCurrentState();

            CameraActionStarted();
            
            // Starts from the camera's present pose, so the animation begins wherever the camera
            // currently is.
            state.PlayAnimationToPositionAndRotation(cameraCntl.transform.position, _targetPosition, cameraCntl.transform.rotation.eulerAngles, _targetRotation, () => CoroutineHelper.WaitOneFrame(()=> CameraActionFinished()));
        }

		public void Stop()
		{
            if(!_initialized)
                return;
            var cameraCntl = Camera.main.GetComponent<CameraController>();
            cameraCntl.ChangeState(cameraCntl.GetStartingState().StateID);
		}

        public void Undo()
        {
            // If it wasn't initialized, do nothing.
            if(!_initialized)
                return;
            if(Camera.main == null) {
                return;
            }
            var cameraCntl = Camera.main.GetComponent<CameraController>();
            if(cameraCntl == null) {
                return;
            }
            // If the controller has left the animate-to state, Undo returns without playing and
            // without firing the undo callbacks.
            var state = cameraCntl.GetCurrentState() as CameraStateAnimateTo;
            if(state == null) {
                return;
            }
            CameraUndoActionStarted();
            state.PlayAnimationToPositionAndRotation(_targetPosition, state.CameraCachePosition, 
                                                     _targetRotation, state.CameraCacheRotation, 
                () => {
                // Switching back to the starting state after the reverse animation hands the
                // camera back to its normal behaviour.
                cameraCntl.ChangeState(cameraCntl.GetStartingState().StateID);
                CoroutineHelper.WaitOneFrame(() => CameraUndoActionFinished());
            });
        }
    }
}
