/*
 * Centers the main camera on a transform's position plus an optional offset. The CameraController
 * is switched to its center-position state, which receives the previously active state ID and an
 * optional callback for when the animation completes. Stop restores the starting state and Undo
 * does nothing.
 */
namespace Belsavel.Actions
{
	using Belsavel.CameraTools;
	using UnityEngine;
	using System;

	public class GameActionCenterCameraOnTransform : IGameAction
{
		private Transform	_transform;
		private Vector3 	_offset;
		
		private Action 		_animationCompleteCallback;
	
		public GameActionCenterCameraOnTransform(Transform transform, Vector3 offset = new Vector3(), Action OnAnimationComplete = null)
		{
			_transform = transform;
			_offset = offset;
			_animationCompleteCallback = OnAnimationComplete;
		}

		public void Execute()
		{ 
			// A missing or destroyed transform compares equal to null under Unity's equality, so
			// Execute leaves the camera state untouched.
			if (_transform == null)
			{
				return;
			}

			CameraController cameraController	= Camera.main.GetComponent<CameraController>();
			CameraStateBehaviour.CameraState cameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);
			((CameraStateCenter)cameraController.GetCurrentState()).CenterBoardPosition(_transform.position+_offset, cameraState, _animationCompleteCallback);
		}
		public void Stop()
		{
			CameraController cameraController	= Camera.main.GetComponent<CameraController>();
			cameraController.ChangeState(cameraController.GetStartingState().StateID);
		}

		public void Undo ()
		{
		}
}
}
