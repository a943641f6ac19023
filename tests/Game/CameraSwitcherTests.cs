using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class CameraSwitcherTests
	{
		/// <summary>From the start: the lobby shows through its own camera, a room through the bingo one.</summary>
		[Fact]
		public void TheLobbyAndARoomSwitchToTheirCameras()
		{
			using (var app = new StartedApp())
			{
				Assert.NotNull(GameObject.Find("LobbyGameCamera"));
				Assert.Null(GameObject.Find("BingoGameCamera"));

				app.CloseStartDialogs();
				app.Press("PlayButton");
				Assert.True(app.FramesUntil(() => GameObject.Find("BingoGameCamera") != null));
				Assert.Null(GameObject.Find("LobbyGameCamera"));
			}
		}
	}
}
