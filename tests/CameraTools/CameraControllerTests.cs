/*
 * Tests the camera controller's state switching with two stub states that log their enter and exit
 * calls to a shared static list and add target moves to a static vector. MakeCamera resets the
 * engine and clears the list, so each test's log starts empty. Engine.Run(1) lets the controller
 * enter its starting state, which is why the expected logs begin with the locomotion entry. The
 * tests also cover drag scrolling near the bottom edge and the input handler's ray test against
 * the board.
 */
using System.Collections.Generic;
using Belsavel.CameraTools;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.CameraTools
{
	public class CameraControllerTests
	{
		/// <summary>
		/// Every stub and every test shares this list. Tests run one at a time, so it only ever
		/// holds the current test's calls.
		/// </summary>
		static readonly List<string> Calls = new List<string>();
		/// <summary>
		/// Locomotion adds each delta here. The drag test zeroes it after its state change, so only
		/// the drag's moves count.
		/// </summary>
		static Vector3 Moved;

		class Locomotion : CameraStateBehaviour
		{
			public override CameraState GetStateID() { return CameraState.PlaneLocomotion; }
			public override void OnEnterState() { Calls.Add("enter locomotion"); }
			public override void OnExitState() { Calls.Add("exit locomotion"); }
			public override void OnFixedUpdateState() { }
			public override void MoveCameraTarget(Vector3 delta) { Moved += delta; }
		}

		class Focus : CameraStateBehaviour
		{
			public override CameraState GetStateID() { return CameraState.FocusZoom; }
			public override void OnEnterState() { Calls.Add("enter focus"); }
			public override void OnExitState() { Calls.Add("exit focus"); }
			public override void OnFixedUpdateState() { }
		}

		CameraController MakeCamera()
		{
			Engine.Reset();
			Calls.Clear();
			var camera = new GameObject("camera");
			camera.AddComponent<Camera>();
			camera.AddComponent<Locomotion>();
			camera.AddComponent<Focus>();
			return camera.AddComponent<CameraController>();
		}

		[Fact]
		public void TheCameraStartsInItsStartingStateAndChangesStateByExitingThenEntering()
		{
			CameraController controller = MakeCamera();
			Engine.Run(1);

			controller.ChangeState(CameraStateBehaviour.CameraState.FocusZoom);

			// The starting state is entered during the first frame; the change then exits it
			// before entering the new state.
			Assert.Equal(new[] { "enter locomotion", "exit locomotion", "enter focus" }, Calls);
			Assert.IsType<Focus>(controller.GetCurrentState());
			Assert.IsType<Locomotion>(controller.GetStartingState());
		}

		[Fact]
		public void AStateTheCameraDoesNotHaveLeavesTheCurrentOne()
		{
			CameraController controller = MakeCamera();
			Engine.Run(1);

			// The camera has no DragScroll behaviour here, so nothing is exited or entered.
			controller.ChangeState(CameraStateBehaviour.CameraState.DragScroll);

			Assert.IsType<Locomotion>(controller.GetCurrentState());
			Assert.Equal(new[] { "enter locomotion" }, Calls);
		}

		[Fact]
		public void AnItemDraggedIntoTheBottomBandScrollsTheCameraTowardTheBottom()
		{
			CameraController controller = MakeCamera();
			var drag = controller.gameObject.AddComponent<CameraStateDragItem>();
			Engine.Run(1);
			controller.ChangeState(CameraStateBehaviour.CameraState.DragScroll);
			Moved = Vector3.zero;

			// A touch 1 pixel above the bottom at mid-width lies in the bottom band.
			drag.UpdateTouchPosition(new Vector2(Screen.width / 2f, 1f));
			// The fixed steps of one second, as the controller runs its state.
			for (int i = 0; i < 30; i++)
				drag.OnFixedUpdateState();

			Assert.True(Moved.z < 0f, Moved.ToString());
		}

		[Fact]
		public void TheInputHandlerFindsWhereARayMeetsTheBoard()
		{
			Engine.Reset();
			var handler = new GameObject("input").AddComponent<CameraInputHandler>();
			Vector3 point;

			// A ray straight down from height 10 meets the board at y = 0 at the same x and z; a
			// ray pointing up never meets it.
			Assert.True(handler.Raycast(new Ray(new Vector3(1f, 10f, 2f), Vector3.down), out point));
			Assert.Equal(new Vector3(1f, 0f, 2f), point);
			Assert.False(handler.Raycast(new Ray(new Vector3(1f, 10f, 2f), Vector3.up), out point));
		}
	}
}
