using System.Reflection;
using Belsavel.Core;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game2
{
	public class CameraSwitcherTests
	{
		[Fact]
		public void SwitchLeavesOnlyTheNamedCameraActiveAndResumesTheOutgoingOne()
		{
			Engine.Reset();
			var lobby = new GameObject("LobbyGameCamera").AddComponent<Camera>();
			var bingo = new GameObject("BingoGameCamera").AddComponent<Camera>();
			bingo.gameObject.SetActive(false);
			var host = new GameObject("Cameras");
			host.SetActive(false);
			var switcher = host.AddComponent<CameraSwitcher>();
			// The scene's serialized camera list.
			typeof(CameraSwitcher).GetField("_cameraList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(switcher, new[] { lobby, bingo });
			host.SetActive(true);
			CameraUtils.PauseAllCameras(null);

			CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("BingoGameCamera");
			CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("NoSuchCamera");

			Assert.False(lobby.gameObject.activeSelf);
			Assert.True(lobby.enabled);
			Assert.True(bingo.gameObject.activeSelf);
		}
	}
}
