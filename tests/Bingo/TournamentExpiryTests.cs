using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// A tournament ending while the player sits in its room, with the app's own state graph
	/// (Resources/AppStateMachine.controller) and a bingo room beneath the App.
	/// </summary>
	public class TournamentExpiryTests
	{
		[Fact]
		public void AFlashTournamentRoomGoesBackToTheLobbyWhenAFlashTournamentExpires()
		{
			var app = new LobbyApp(new AppConstantsMessage { powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, gameTypeId = 1, winPatternIds = new int[0] });
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "GameTypeList" };
				context.values = new[] { new SelfDescribingProtobufMessage(new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, cardWidth = 5, cardHeight = 5 } } }) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				var roomObject = new GameObject("BingoRoom");
				roomObject.AddComponent<Animator>();
				roomObject.transform.SetParent(ApplicationController.Instance.transform);
				BingoRoomController room = roomObject.AddComponent<BingoRoomController>();
				ApplicationController.Instance.BingoRoomController = room;
				Animator states = ApplicationController.Instance.GetComponent<Animator>();
				ApplicationController.Instance.GoToBingoRoom(101);
				Engine.Run(10);
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("BingoRoom"));
				// The room is a flash tournament's (as entering from a flash tournament world sets it).
				room.SetTournamentId(new TournamentId(null, 4));

				EventManager.Broadcast(new TournamentExpiredEvent(new TournamentId(5)));
				Engine.Run(3);
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("BingoRoom"));

				EventManager.Broadcast(new TournamentExpiredEvent(new TournamentId(null, 4)));
				Engine.Run(3);
				AnimatorStateInfo state = states.GetCurrentAnimatorStateInfo(0);
				Assert.True(state.IsName("LoadingLobby") || state.IsName("Lobby"));
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
