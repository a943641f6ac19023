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
			var rig = new GameObject("Main Camera") { tag = "MainCamera" };
			rig.SetActive(false);
			rig.AddComponent<Camera>();
			Animator animator = rig.AddComponent<Animator>();
			animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("CameraTutorialEntry");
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
			Assert.False(playing.IsDoneAnimating);
			Engine.Run(30);

			Assert.True(playing.IsDoneAnimating);
			Assert.False(animator.enabled);
			action.Stop();
			Assert.IsType<CameraStateLocomotionPlane>(controller.GetCurrentState());
		}
	}
}
