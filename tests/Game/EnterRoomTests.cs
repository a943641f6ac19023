using Belsavel.Game;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class EnterRoomTests
	{
		[Fact]
		public void PlayInTheLobbysRoomGoesToIt()
		{
			using (var app = new StartedApp())
			{
				Animator states = ApplicationController.Instance.GetComponent<Animator>();

				app.Press("LobbyRoomView/PlayButton", 1);

				Assert.Equal(1, ApplicationController.Instance.GetCurrentRoomId());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingRoom"));
			}
		}
	}
}
