using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class EnterRoomTests
	{
		[Fact]
		public void PlayInALockedRoomExplainsTheLevelAndPlayInAnOpenRoomGoesToIt()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, displayOrder = 1 },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 5, displayOrder = 2 });
			try
			{
				app.Start();
				Animator states = ApplicationController.Instance.GetComponent<Animator>();
				LobbyRoomView room = Assert.Single(app.canvas.GetComponentsInChildren<LobbyRoomView>());
				// Any dialog the lobby opened on entry (the daily bonus) is out of the way.
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);

				ApplicationController.Instance.LobbyController.OnRightButtonPressed();
				room.HandlePlayButtonTapped();
				Engine.Run(3);

				Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("Lobby"));

				ApplicationController.Instance.LobbyController.OnLeftButtonPressed();
				room.HandlePlayButtonTapped();
				Engine.Run(1);

				Assert.Equal(101, ApplicationController.Instance.GetCurrentRoomId());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingRoom"));
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
