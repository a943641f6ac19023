using UnityEngine;

namespace Belsavel.CameraTools
{
	/// <summary>
	/// Runs one of the camera states on this camera at a time: the state changed to is entered,
	/// the one left is exited, and the current one gets every fixed step. The states are the
	/// CameraStateBehaviour components on the same object.
	/// </summary>
	[RequireComponent(typeof(Camera))]
	public class CameraController : MonoBehaviour
	{
		[SerializeField]
		private CameraStateBehaviour.CameraState _startingState = CameraStateBehaviour.CameraState.PlaneLocomotion;

		private CameraStateBehaviour _currentState;

		void Start()
		{
			if (_currentState == null)
			{
				ChangeState(_startingState);
			}
		}

		void FixedUpdate()
		{
			if (_currentState != null)
			{
				_currentState.OnFixedUpdateState();
			}
		}

		public CameraStateBehaviour GetCurrentState()
		{
			return _currentState;
		}

		public CameraStateBehaviour GetStartingState()
		{
			return GetState(_startingState);
		}

		/// <summary>
		/// Exits the current state and enters the one with the id; nothing changes if this camera
		/// has no such state. Changing to the current state enters it again.
		/// </summary>
		public void ChangeState(CameraStateBehaviour.CameraState state)
		{
			CameraStateBehaviour next = GetState(state);
			if (next == null)
			{
				Debug.LogWarning("CameraController: no camera state " + state + " on " + name);
				return;
			}

			if (_currentState != null)
			{
				_currentState.OnExitState();
			}
			_currentState = next;
			_currentState.OnEnterState();
		}

		private CameraStateBehaviour GetState(CameraStateBehaviour.CameraState state)
		{
			foreach (CameraStateBehaviour behaviour in GetComponents<CameraStateBehaviour>())
			{
				if (behaviour.GetStateID() == state)
				{
					return behaviour;
				}
			}
			return null;
		}
	}
}
