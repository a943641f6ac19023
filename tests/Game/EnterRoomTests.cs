using Belsavel.Game;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class EnterRoomTests
	{
		[Fact]
		public void PlayInALockedRoomCannotBeTappedAndPlayInAnOpenRoomGoesToIt()
		{
			using (var app = new StartedApp())
			{
				Animator states = ApplicationController.Instance.GetComponent<Animator>();

				// A locked room's Play button can't be tapped.
				app.Press("LobbyHUDView/RightButton");
				Assert.False(app.TryPress("LobbyRoomView/PlayButton", 3));
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("Lobby"));

				app.Press("LobbyHUDView/LeftButton");
				app.Press("LobbyRoomView/PlayButton", 1);

				Assert.Equal(1, ApplicationController.Instance.GetCurrentRoomId());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingRoom"));
			}
		}
	}
}
