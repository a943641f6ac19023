/*
 * Centers the camera so a transform lands under a given screen point instead of at screen center.
 * On the ground it measures the gap from that point to the screen center, adds the gap to the
 * transform's position, and passes the result to the CameraController's center-position state
 * together with the previously active state.
 */
namespace Belsavel.Actions
{
	using Belsavel.CameraTools;
	using UnityEngine;


	public class GameActionCenterCameraOnTransformOnScreenPoint : IGameAction
{
		private Transform	_transform;
		private Vector3 	_screenPoint;
		
		public GameActionCenterCameraOnTransformOnScreenPoint(Transform transform, Vector2 screenPoint)
		{	
			_transform = transform;
			
			_screenPoint = screenPoint;
		}

		public void Execute()
		{ 
			if (_transform == null)
			{
				return;
			}

			// This stays zero when no CameraBoundaryChecker exists in the scene, so the transform
			// is then simply centered.
			Vector3 offsetFromScreenCenter = Vector3.zero;

			CameraBoundaryChecker cameraBoundaryChecker = Object.FindObjectOfType<CameraBoundaryChecker>();
			if (cameraBoundaryChecker)
			{
				// The y value is flipped against Screen.height, so callers give y measured from
				// the top of the screen.
				Vector3 centerDragWorldPosition = cameraBoundaryChecker.GroundPositionFromScreenPoint(new Vector2(_screenPoint.x, Screen.height - _screenPoint.y));

				Vector3 centerScreenWorldPosition = cameraBoundaryChecker.GroundPositionFromScreenPoint(new Vector2(Screen.width * 0.5f,  Screen.height* 0.5f));

				offsetFromScreenCenter = centerScreenWorldPosition - centerDragWorldPosition;
			}


			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			CameraStateBehaviour.CameraState cameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);
			((CameraStateCenter)cameraController.GetCurrentState()).CenterBoardPosition(_transform.position + offsetFromScreenCenter, cameraState, null);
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
