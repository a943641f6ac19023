/*
 * Checks room browsing in the lobby of the started app. The HUD arrows step through the world's
 * rooms, wrapping from the first to the last. Pressing Play on the room shown sets the current
 * room id and moves the application animator into LoadingRoom.
 */
using System;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.UI;
using Belsavel.Tests.Start;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class EnterRoomTests
	{
		[Fact]
		public void TheArrowsStepThroughTheWorldsRoomsAndPlayGoesToTheRoomShown()
		{
			using (var app = new StartedApp())
			{
				Animator states = ApplicationController.Instance.GetComponent<Animator>();

				Func<string> room = () => Object.FindObjectOfType<LobbyRoomView>().transform.Find("RoomName").GetComponent<FontController>().text;
				app.Press("LobbyHUDView/RightButton");
				Assert.Equal("High Stakes Room", room());
				app.Press("LobbyHUDView/LeftButton");
				Assert.Equal("First Room", room());
				// The world's rooms wrap round.
				app.Press("LobbyHUDView/LeftButton");
				Assert.Equal("Path Room", room());
				app.Press("LobbyHUDView/RightButton");

				// The room played is the one the view shows after the last arrow press.
				app.Press("LobbyRoomView/PlayButton", 1);

				Assert.Equal(1, ApplicationController.Instance.GetCurrentRoomId());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingRoom"));
			}
		}
	}
}
