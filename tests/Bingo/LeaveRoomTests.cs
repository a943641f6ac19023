using System;
using System.Collections.Generic;
using System.Reflection;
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
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// Leaving a bingo room: the app leaving it mid-game, and a tournament ending while the player
	/// sits in its room.
	/// </summary>
	public class LeaveRoomTests
	{
		[Fact]
		public void LeavingMidGameStopsTheBallsSendsTheRoomInactiveAndTheRoomCanBeEnteredAgain()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				var exited = new List<IRoom>();
				Action<IRoom> onExit = exited.Add;
				BingoRoomController.RoomExit += onExit;
				try
				{
					RoomRound.StartOneCardGame(appController, room);
					Engine.Run(50, 0.1f);
					int ballsCalled = 0;
					((IBingoCardControllerDataSource)room.BingoGame).BallCaller.BallsCalled += balls => ballsCalled += balls.Length;

					// The app leaves the room (its BingoRoom state's exit resets the room).
					room.Reset();
					Engine.Run(100, 0.1f);

					Assert.Equal(0, ballsCalled);
					Assert.True(roomIn("RoomInactive"));
					Assert.Equal(RoomRound.kRoom, Assert.Single(exited).RoomId);
					Assert.Null(room.PowerUpController);

					room.SetCurrentRoomId(RoomRound.kRoom);
					Engine.Run(10);
					Assert.True(roomIn("CardSelect"));
					var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
					cardSelect.HandleCardTapped(1);
					for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
					{
						System.Threading.Thread.Sleep(20);
						Engine.Run(1, 0.1f);
					}
					Assert.True(roomIn("RaceForBingo"));
					Assert.Equal(80, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);
				}
				finally
				{
					BingoRoomController.RoomExit -= onExit;
				}
			});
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
				Func<long, TournamentDataMessage> tournament = end => new TournamentDataMessage
				{
					tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 2 } },
					tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 2, roomId = RoomRound.kRoom, startTime = now - 10, endTime = end } }
				};
				RoomRound.Push(store, new[] { "WorldList", "TournamentData", "UserTournamentData" },
					new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true, isTournament = true } } },
					tournament(now + 600),
					new UserTournamentDataMessage { activeTournamentsData = new List<UserTournamentRoomDataMessage>() });
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				Assert.True(room.IsTournament);
				Assert.True(room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("TournamentPregame"));
				foreach (ReusableDialog dialog in UnityEngine.Object.FindObjectsOfType<ReusableDialog>())
					dialog.Hide();
				Engine.Run(2);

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
			var app = new LobbyApp(new AppConstantsMessage { powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, gameTypeId = 1, winPatternIds = new int[0] });
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "GameTypeList" };
				context.values = new[] { new SelfDescribingProtobufMessage(new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, cardWidth = 5, cardHeight = 5 } } }) };
				UnityEngine.Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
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
