/*
 * Centers the main camera on the point where its line of sight through a given world position
 * meets the z = 0 plane. It does this by switching the CameraController to its center-position
 * state and handing that state the point. Stop returns to the starting state and Undo does
 * nothing.
 */
namespace Belsavel.Actions
{
	using Belsavel.CameraTools;
	using Belsavel.Core;
	using UnityEngine;


	public class GameActionCenterCameraOnPosition : IGameAction
{
		private Vector3 _position;
		public GameActionCenterCameraOnPosition(Vector3 position)
		{
			_position = position;	
		}

		public void Execute()
		{ 
			CameraController cameraController	= Camera.main.GetComponent<CameraController>();
			// The state ID is read before the switch so the center state is told which state it
			// came from.
			CameraStateBehaviour.CameraState cameraState = cameraController.GetCurrentState().GetStateID();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);
			
			Vector3 currentWorldPosition = Camera.main.WorldToScreenPoint(_position);
			Plane plane = new Plane(Vector3.forward, Vector3.zero);
			Ray ray		= Camera.main.ScreenPointToRay(currentWorldPosition);
			float dist  = 0f;
			plane.Raycast(ray, out dist);		
			Vector3 rayOutPosition = ray.GetPoint(dist);
			
			((CameraStateCenter)cameraController.GetCurrentState()).CenterBoardPosition(rayOutPosition, cameraState, null);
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
