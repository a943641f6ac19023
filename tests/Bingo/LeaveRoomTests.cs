/*
 * These tests leave a bingo room in three ways. The first drives a full StartedApp through its UI
 * by button path: it starts a game, leaves by the home button, and checks that the game stops and
 * its views go before entering the room again. The second pushes tournament data into RoomRound's
 * app and then pushes it again with an end time in the past. The third builds a LobbyApp with a
 * hand-made room controller and broadcasts TournamentExpiredEvent to it, once with another
 * tournament's id and once with the room's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Game;
using Belsavel.Core.ChangeEvents;
using Belsavel.Host;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// Leaving a bingo room: the player leaving it mid-game, and a tournament ending while the player
	/// sits in its room.
	/// </summary>
	public class LeaveRoomTests
	{
		static Button[] Buttons(string path)
		{
			// Paths are matched by suffix, so every active button whose path ends with the given
			// one is returned.
			return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.IsActive() && UserInput.PathOf(b.transform).EndsWith(path)).ToArray();
		}

		[Fact]
		public void LeavingMidGameByTheHomeButtonStopsTheBallsAndLeavesACleanLobbyWhoseRoomCanBeEnteredAgain()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				var room = (BingoRoomController)ApplicationController.Instance.BingoRoomController;
				app.Press("LobbyRoomView/PlayButton");
				Assert.True(app.FramesUntil(() => Buttons("CardPickerView/Button").Any()));
				// This picks the card option whose sibling Tray/Cost label reads "10".
				Buttons("CardPickerView/Button").First(b => b.transform.parent.Find("Tray/Cost").GetComponent<FontController>().text == "10").Press();
				Assert.True(app.FramesUntil(() => RoomRound.In(room, "RaceForBingo") && UnityEngine.Object.FindObjectOfType<BallTrainView>() != null, 400));
				int ballsCalled = 0;
				((IBingoCardControllerDataSource)room.BingoGame).BallCaller.BallsCalled += balls => ballsCalled += balls.Length;

				app.Press("GameHUDRootView/HomeButton");
				// The first button of the leave dialog confirms leaving.
				app.Press("MessageTwoActionsDialog/FirstButton");
				Assert.True(app.FramesUntil(() => Buttons("LobbyRoomView/PlayButton").Any()));
				// These 60 extra frames give a ball caller that was still running time to call.
				// ballsCalled must stay at 0.
				app.Frames(60);

				Assert.Equal(0, ballsCalled);
				Assert.True(RoomRound.In(room, "RoomInactive"));
				Assert.Null(UnityEngine.Object.FindObjectOfType<BallTrainView>());
				Assert.Null(UnityEngine.Object.FindObjectOfType<SimulatedPlayersView>());
				Assert.Null(UnityEngine.Object.FindObjectOfType<WinPatternCycleView>());
				Assert.Null(UnityEngine.Object.FindObjectOfType<BingoGameMessageView>());

				// Entering again must bring the card picker back, which shows the room was left
				// reusable.
				app.Press("LobbyRoomView/PlayButton");
				Assert.True(app.FramesUntil(() => Buttons("CardPickerView/Button").Any()));
			}
		}

		[Fact]
		public void ATournamentEndingWhileThePlayerWaitsInItsRoomTellsThemAndGoesBackToTheLobby()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				GameContextController store = events.gameContext;
				Animator states = appController.GetComponent<Animator>();
				// Tournament 5 runs in the room's world.
				long now = TimeUtils.Now;
				// Both pushes describe tournament 5 in room kRoom, started 10 s ago; only the end
				// time differs.
				Func<long, TournamentDataMessage> tournament = end => new TournamentDataMessage
				{
					tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 2 } },
					tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 2, roomId = RoomRound.kRoom, startTime = now - 10, endTime = end } }
				};
				// World 1 is flagged as a tournament world, which is why the room reports
				// IsTournament below.
				RoomRound.Push(store, new[] { "WorldList", "TournamentData", "UserTournamentData" },
					new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true, isTournament = true } } },
					tournament(now + 600),
					new UserTournamentDataMessage { activeTournamentsData = new List<UserTournamentRoomDataMessage>() });
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				Assert.True(room.IsTournament);
				Assert.True(room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TournamentPregame"));
				// The dialogs shown on entry are hidden so that the only MessageView found later
				// is the expiry message.
				foreach (ReusableDialog dialog in UnityEngine.Object.FindObjectsOfType<ReusableDialog>())
					dialog.Hide();
				Engine.Run(2);

				// The same tournament is pushed again with an end 1 s in the past. That brings up
				// the expiry message.
				RoomRound.Push(store, new[] { "TournamentData" }, tournament(now - 1));
				Engine.Run(2);

				MessageView message = UnityEngine.Object.FindObjectOfType<MessageView>();
				Assert.Contains(message.GetComponentsInChildren<FontController>(), label => label.text == AppSharedStrings.TournamentHasExpired);
				message.OnFirstButtonPressed();
				Engine.Run(2);
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("Lobby"));
			});
		}

		[Fact]
		public void AFlashTournamentRoomGoesBackToTheLobbyWhenAFlashTournamentExpires()
		{
			// The lobby app's room 101 has no win patterns. try/finally stops the app even if an
			// assertion fails.
			var app = new LobbyApp(new AppConstantsMessage { powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, gameTypeId = 1, winPatternIds = new int[0] });
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "GameTypeList" };
				context.values = new[] { new SelfDescribingProtobufMessage(new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, cardWidth = 5, cardHeight = 5 } } }) };
				// GameTypeList arrives as a serialized server update before app.Start.
				UnityEngine.Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				// The room controller is built by hand under ApplicationController and registered
				// there, so GoToBingoRoom(101) has a room to enter.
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

				// An expiry for tournament 5, which is not the room's flash id 4, must leave the
				// room as it is.
				EventManager.Broadcast(new TournamentExpiredEvent(new TournamentId(5)));
				Engine.Run(3);
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("BingoRoom"));

				// The matching id sends the app back toward the lobby. Either LoadingLobby or
				// Lobby is accepted after 3 frames.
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
