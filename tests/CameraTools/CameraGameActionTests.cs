/*
 * Checks the camera game actions against a camera rig built in code. Each rig is built inactive
 * and tagged MainCamera, then activated and given one frame to settle. The tests cover playing the
 * entry animation and stopping it, centring on a point and then returning to the previous state,
 * and zooming to a position and undoing the zoom. Each checks the controller's current state and
 * the camera's position at set frame counts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Actions;
using Belsavel.CameraTools;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.CameraTools
{
	public class CameraGameActionTests
	{
		[Fact]
		public void PlayingTheCameraAnimationRunsTheEntryAnimationOnceAndStopReturnsToTheStartingState()
		{
			Engine.Reset();
			// The actions work on the camera tagged MainCamera.
			var rig = new GameObject("Main Camera") { tag = "MainCamera" };
			// Components are added while the object is inactive, so Unity runs none of their Awake
			// calls until all of them are present.
			rig.SetActive(false);
			rig.AddComponent<Camera>();
			Animator animator = rig.AddComponent<Animator>();
			animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("CameraTutorialEntry");
			// The animator stays off until the action plays the animation.
			animator.enabled = false;
			rig.AddComponent<CameraStateLocomotionPlane>();
			CameraStatePlayAnimation playing = rig.AddComponent<CameraStatePlayAnimation>();
			CameraController controller = rig.AddComponent<CameraController>();
			rig.SetActive(true);
			Engine.Run(1);
			var action = new GameActionPlayCameraAnimation();

			action.Execute();
			Engine.Run(10);
			Assert.Same(playing, controller.GetCurrentState());
			Assert.True(animator.enabled);
			// Ten frames in, the play-animation state is current and the animation is still
			// running.
			Assert.False(playing.IsDoneAnimating);
			Engine.Run(30);

			Assert.True(playing.IsDoneAnimating);
			// When the animation finishes, the animator is switched off again.
			Assert.False(animator.enabled);
			action.Stop();
			// Stop hands the camera back to its starting state.
			Assert.IsType<CameraStateLocomotionPlane>(controller.GetCurrentState());
		}

		/// <summary>
		/// The camera, 45 degrees above the board and looking at its origin, slides so that a point
		/// raised above the board is in the middle of the screen, then goes back to the state it
		/// was in.
		/// </summary>
		[Fact]
		public void CentringOnAPositionSlidesTheCameraUntilThePointIsInTheMiddleThenReturnsToThePreviousState()
		{
			Engine.Reset();
			var rig = new GameObject("Main Camera") { tag = "MainCamera" };
			rig.SetActive(false);
			// At (0, 10, -10) and pitched 45 degrees down, the camera looks at the origin.
			rig.transform.position = new Vector3(0f, 10f, -10f);
			rig.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
			Camera camera = rig.AddComponent<Camera>();
			rig.AddComponent<CameraStateLocomotionPlane>();
			CameraStateCenter centre = rig.AddComponent<CameraStateCenter>();
			// The centre state's private input handler is set by reflection.
			typeof(CameraStateCenter).GetField("_cameraInputHandler", BindingFlags.NonPublic | BindingFlags.Instance)
				.SetValue(centre, rig.AddComponent<CameraInputHandler>());
			CameraController controller = rig.AddComponent<CameraController>();
			rig.SetActive(true);
			Engine.Run(1);

			// The target is 2 above the board at x = 3.
			new GameActionCenterCameraOnPosition(new Vector3(3f, 2f, 0f)).Execute();
			Engine.Run(2);
			// Two frames after Execute, the centre state is current.
			Assert.Same(centre, controller.GetCurrentState());
			Engine.Run(15);

			Assert.IsType<CameraStateLocomotionPlane>(controller.GetCurrentState());
			Vector3 onScreen = camera.WorldToScreenPoint(new Vector3(3f, 2f, 0f));
			// Screen point (540, 960) is the middle of a 1080x1920 screen.
			Assert.Equal(540f, onScreen.x, 2);
			Assert.Equal(960f, onScreen.y, 2);
		}

		/// <summary>
		/// Zooming eases the camera to the position over the animation's second and tells when it
		/// got there; undoing eases it back, hands the camera to its starting state and tells a
		/// frame later.
		/// </summary>
		[Fact]
		public void ZoomingToAPositionEasesThereAndUndoingEasesBackToTheStartingState()
		{
			Engine.Reset();
			var heard = new List<string>();
			Action zoomed = () => heard.Add("zoomed");
			Action undone = () => heard.Add("undone");
			// The events are static, so the handlers are removed in finally even if an assertion
			// fails.
			GameActionZoomToPosition.CameraZoomedToPositionFinished += zoomed;
			GameActionZoomToPosition.CameraUndoZoomedToPositionFinished += undone;
			try
			{
				var rig = new GameObject("Main Camera") { tag = "MainCamera" };
				rig.SetActive(false);
				rig.transform.position = new Vector3(0f, 10f, -10f);
				rig.AddComponent<Camera>();
				rig.AddComponent<CameraStateLocomotionPlane>();
				rig.AddComponent<CameraStateAnimateTo>();
				CameraController controller = rig.AddComponent<CameraController>();
				rig.SetActive(true);
				Engine.Run(1);
				var action = new GameActionZoomToPosition(new Vector3(0f, 4f, -4f));

				action.Execute();
				Engine.Run(15);
				// Fifteen frames in, the height is about 7, halfway from 10 to 4, and no event has
				// fired yet.
				Assert.Equal(7f, rig.transform.position.y, 1);
				Assert.Empty(heard);
				Engine.Run(16);
				// By frame 31 the camera is exactly at the target and the zoomed event has fired
				// once.
				Assert.Equal(new Vector3(0f, 4f, -4f), rig.transform.position);
				Assert.Equal(new[] { "zoomed" }, heard);

				action.Undo();
				Engine.Run(15);
				Assert.Equal(7f, rig.transform.position.y, 1);
				Engine.Run(16);
				Assert.Equal(new Vector3(0f, 10f, -10f), rig.transform.position);
				// Undo goes back to (0, 10, -10) and hands the camera to its starting state.
				Assert.IsType<CameraStateLocomotionPlane>(controller.GetCurrentState());
				Assert.Equal(new[] { "zoomed", "undone" }, heard);
			}
			finally
			{
				GameActionZoomToPosition.CameraZoomedToPositionFinished -= zoomed;
				GameActionZoomToPosition.CameraUndoZoomedToPositionFinished -= undone;
			}
		}
	}
}
