/*
 * Exercises the flash tournament bracket as the game-context models receive it. Load registers the
 * user, world, constants, bracket and reward models on one controller and installs a
 * FlashTournamentManager in both factories. Push feeds a model a serialized context the way a
 * server update would, and Bracket builds the player's bracket message. The tests cover expiry
 * followed by an UpdateFlashTournaments call to a local GameServer seeded from a JSON file, the
 * bracket-change notice, the intro, almost-over and event-over dialogs presented through
 * BingoEventDelegate, and the Play Now buttons in a running LobbyApp.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.LimitedTimeEvents;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// The flash tournament bracket as the model loader tracks it: the player (level 12) has the
	/// tournament world (from level 10) unlocked, the event runs for another 15 minutes.
	/// </summary>
	public class FlashTournamentBracketTests : IDisposable
	{
		/// <summary>
		/// Records the ids from every TournamentExpiredEvent it hears. It is attached through the
		/// static EventManager, so it has to be detached again.
		/// </summary>
		class ExpiryListener : IEventListener<TournamentExpiredEvent>
		{
			public readonly List<TournamentId> heard = new List<TournamentId>();
			public void OnEventReceived(TournamentExpiredEvent expired) { heard.AddRange(expired.ExpiredTournamentIds); }
			public void AttachToEvents() { EventManager.AttachListener<TournamentExpiredEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<TournamentExpiredEvent>(this); }
		}

		/// <summary>
		/// Models created by Load and by the tests; they are disposed after each test so none
		/// outlives its test.
		/// </summary>
		readonly List<IDisposable> _models = new List<IDisposable>();
		GameContextController _store;

		/// <summary>
		/// xUnit calls Dispose after each test, and resetting TournamentManagerFactory drops the
		/// managers that Load installed.
		/// </summary>
		public void Dispose()
		{
			_models.ForEach(model => model.Dispose());
			TournamentManagerFactory.Reset();
		}

		/// <summary>
		/// One key and one message make a one-entry GameContextMessage, which is serialized and
		/// passed to UpdateFromServer, the same route server data takes into the models.
		/// </summary>
		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		/// <summary>
		/// UserInfo (id 10, level 12) and a tournament world unlocked from level 10 are pushed
		/// before any flash model exists.
		/// </summary>
		void Load()
		{
			_store = StartHelpers.StartControllers(1).gameContext;
			UserInfo.Instance.InitGameContextModel(_store, "UserInfo", CacheDataType.User);
			Push(_store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			WorldManager.Instance.InitGameContextModel(_store, "WorldList", CacheDataType.System);
			Push(_store, "WorldList", new WorldListMessage { values = new[] { new WorldMessage { worldId = 2, minLevel = 10, isEnabled = true, isTournament = true } } });
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			// Group 9 is the flash tournament group and matches tournamentGroupId in every bracket
			// message.
			Push(_store, "AppConstants", new AppConstantsMessage { flashTournamentGroupId = 9 });
			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(_store, "UserFlashTournamentData", CacheDataType.User);
			var rewards = new UserFlashTournamentRewardMap();
			rewards.InitGameContextModel(_store, "UserFlashTournamentRewardData", CacheDataType.User);
			var flash = new FlashTournamentManager(bracket, rewards, null);
			// The factory is reset first so that it holds only the two managers added next.
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(new TournamentRoomDataMap(), new UserTournamentRoomMap(), new UserTournamentRewardMap()));
			TournamentManagerFactory.SetManager(flash);
			FlashTournamentManagerFactory.SetManager(flash);
			// Only the bracket and reward maps are tracked here; models created later by a test
			// are added or disposed by that test.
			_models.AddRange(new IDisposable[] { bracket, rewards });
		}

		/// <summary>
		/// Event 2 in group 9 ends 900 after now, while bracketEnd is the bracket's own end: now −
		/// 1 makes it already over, and now + 300 or now + 600 keeps it running. hasPlayedInEvent
		/// and the reward fields are left unset.
		/// </summary>
		static UserFlashTournamentDataMessage Bracket(int bracketId, string name, int roomId, long bracketEnd)
		{
			long now = TimeUtils.Now;
			return new UserFlashTournamentDataMessage
			{
				eventId = 2, bracketId = bracketId, bracketName = name, roomId = roomId, tournamentGroupId = 9, minLevel = 5,
				endTime = now + 900, bracketEndTimes = new List<int> { (int)bracketEnd },
			};
		}

		[Fact]
		public void WhenTheBracketEndsItIsToldExpiredAndTheServerStandInAnswersWithItsNextBracket()
		{
			// The server stand-in's seed: the player's bracket, ended, and the one that follows it with its board, in place of the bracket's.
			long now = TimeUtils.Now;
			// The seed lists the player's ended bracket 3 and, under the @-prefixed keys, bracket
			// 4 "Silver" with a leaderboard row for user 10 at rank 1, which the test expects to
			// find after the update.
			string seed = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(seed, "{ \"models\": [ { \"key\": \"UserFlashTournamentData\", \"type\": \"Belsavel.Game.Tournament.UserFlashTournamentDataMessage\", \"data\": { \"bracketId\": 3, \"bracketEndTimes\": [" + (now - 1) + "] } },"
				+ " { \"key\": \"@UserFlashTournamentData\", \"type\": \"Belsavel.Game.Tournament.UserFlashTournamentDataMessage\", \"data\": { \"eventId\": 2, \"bracketId\": 4, \"bracketName\": \"Silver\", \"roomId\": 9, \"tournamentGroupId\": 9, \"endTime\": " + (now + 900) + ", \"bracketEndTimes\": [" + (now - 1) + ", " + (now + 600) + "] } },"
				+ " { \"key\": \"UserFlashTournamentLeaderboardData\", \"type\": \"Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage\", \"data\": { } },"
				+ " { \"key\": \"@UserFlashTournamentLeaderboardData\", \"type\": \"Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage\", \"data\": { \"userLeaderboardInfo\": { \"userId\": 10, \"bracketId\": 4, \"teamId\": 2, \"rank\": 1 } } } ] }");
			// The configured domain is saved and restored in finally, because the test points the
			// app at the local server.
			string domain = AppConfig.Instance.Domain;
			using (var server = new Belsavel.Stubs.Server.GameServer(seed) { Output = null })
			{
				// Start(0) returns the port the server listens on, and that port becomes part of
				// the app's domain.
				AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);
				Load();
				var board = new FlashTournamentLeaderboardManager();
				board.InitGameContextModel(_store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
				FlashTournamentLeaderboardManagerLocator.SetManager(board);
				_models.Add(board);
				var listener = new ExpiryListener();
				listener.AttachToEvents();
				try
				{
					// Bracket 3 ends at now − 1, so the next frames see it as expired and start
					// the update request.
					Push(_store, "UserFlashTournamentData", Bracket(3, "Bronze", 9, now - 1));
					Engine.Run(2);
					// Waits up to 300 rounds of 10 ms, about 3 seconds, running one frame each
					// round, until the update request is no longer in flight.
					for (int i = 0; i < 300 && UpdateFlashTournamentsApiRequestHandler.IsPerformingRequest; i++)
					{
						System.Threading.Thread.Sleep(10);
						Engine.Run(1);
					}

					// The expiry event named bracket 3, the server received one
					// UpdateFlashTournaments request and nothing else, and the manager now holds
					// bracket 4's name from the seed.
					Assert.Equal(3, listener.heard[0].FlashBracketId);
					Assert.Equal(new[] { "UpdateFlashTournaments" }, server.Requests);
					Assert.Equal("Silver", FlashTournamentManagerFactory.GetManager().BracketName);
					// With the player's row in it: the hub's rank.
					Assert.Equal(1, FlashTournamentLeaderboardManagerLocator.GetManager().GetUserLeaderboardData(4).Rank);
				}
				finally
				{
					// Cleanup runs even after a failed assertion: the listener, the leaderboard
					// locator, the domain and the seed file are all restored or removed.
					listener.DetachFromEvents();
					FlashTournamentLeaderboardManagerLocator.SetManager(null);
					AppConfig.Instance.Domain = domain;
					System.IO.File.Delete(seed);
				}
			}
		}

		[Fact]
		public void ANewBracketShowsTheNoticeNamingTheOldAndTheNewBracket()
		{
			Load();
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			// In this text {1} takes the old bracket's name and {3} the new one, giving "Bronze is
			// over, Silver begins". The NEVER_PLAYED key applies because Bracket leaves
			// hasPlayedInEvent unset.
			strings.data["FLASH_TOURNAMENT:EXPIRED_BRACKET:BODY:NEVER_PLAYED"] = "{1} is over, {3} begins";
			Push(_store, "AppStrings", strings);
			var notices = new FlashTournamentBracketExpiredController();
			try
			{
				// The first bracket the player sees is not a change, so no notice may appear for
				// it.
				Push(_store, "UserFlashTournamentData", Bracket(3, "Bronze", 9, TimeUtils.Now + 300));
				Engine.Run(2);
				bool shownForTheFirstBracket = UnityEngine.Object.FindObjectOfType<FlashTournamentBracketExpiredView>() != null;
				// A different bracket id, name and room replace it; this is the change the notice
				// is expected for.
				Push(_store, "UserFlashTournamentData", Bracket(4, "Silver", 11, TimeUtils.Now + 600));
				Engine.Run(5);

				Assert.False(shownForTheFirstBracket);
				var notice = UnityEngine.Object.FindObjectOfType<FlashTournamentBracketExpiredView>();
				Assert.Equal("Bronze is over, Silver begins", notice.GetComponentInChildren<FontController>().text);
			}
			finally
			{
				// The notice controller is disposed even when an assertion fails.
				notices.Dispose();
			}
		}

		/// <summary>
		/// Event 2 has the same id as the bracket messages and carries one task of type
		/// FlashTournament.
		/// </summary>
		static BingoEvent FlashEvent()
		{
			return new BingoEvent(new BingoEventMessage
			{
				eventMessage = new LimitedTimeEventMessage { eventId = 2, endTime = (int)TimeUtils.Now + 900 },
				tasks = new[] { new BingoEventTaskMessage { taskMessage = new LimitedTimeEventTaskMessage { taskType = (int)EventTaskType.FlashTournament } } },
			});
		}

		/// <summary>
		/// Sets up a main canvas and the app strings. The header template "{1}" makes the header
		/// show just the bracket name, and the one body key under test gets the given text.
		/// </summary>
		void LoadStrings(string key, string text)
		{
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			strings.data["FLASH_TOURNAMENT:HEADER_NAME"] = "{1}";
			strings.data[key] = text;
			Push(_store, "AppStrings", strings);
		}

		[Fact]
		public void TheEventIntroNamesTheBracketAndCountsDownTheEvent()
		{
			Load();
			LoadStrings("FLASH_TOURNAMENT:INTRO:BODY", "{1} has begun");
			Push(_store, "UserFlashTournamentData", Bracket(3, "Bronze", 9, TimeUtils.Now + 300));

			// As the limited-time event state presents the intro notice.
			BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeIntro, ViewPresentation.Immediate);
			Engine.Run(2);
			var intro = UnityEngine.Object.FindObjectOfType<FlashTournamentIntroView>();
			Func<string, string> label = path => intro.transform.Find(path).GetComponent<FontController>().text;

			Assert.Equal("Bronze", label("Header"));
			Assert.Equal("Bronze has begun", label("Body"));
			// The event ends 900 after now, which is 15 minutes, so the timer reads 0d 00:15:00,
			// or 0d 00:14:59 once a second has passed; both begin with "0d 00:1".
			Assert.StartsWith("0d 00:1", label("Timer"));
			intro.GetComponent<ReusableDialog>().Hide();
			Engine.Run(2);
		}

		[Fact]
		public void TheEventOverDialogForAPlayerWhoNeverPlayedShowsTheNeverPlayedText()
		{
			Load();
			LoadStrings("FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:NEVER_PLAYED", "You missed {1}");
			Push(_store, "UserFlashTournamentData", Bracket(3, "Bronze", 9, TimeUtils.Now + 300));

			// As the limited-time event state presents the event-over notice.
			BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeExpired, ViewPresentation.Immediate);
			Engine.Run(2);
			var over = UnityEngine.Object.FindObjectOfType<FlashTournamentExpiredView>();

			// Bracket leaves hasPlayedInEvent unset, so the never-played body and section are the
			// ones shown.
			Assert.Equal("You missed Bronze", over.transform.Find("Body").GetComponent<FontController>().text);
			Assert.True(over.transform.Find("NeverPlayed").gameObject.activeSelf);
			Assert.False(over.transform.Find("Played").gameObject.activeSelf);
			over.GetComponent<ReusableDialog>().Hide();
			Engine.Run(2);
		}

		/// <summary>
		/// Counts the AppLimitedTimeDialogClosedEvent instances that arrive; the played-case test
		/// expects exactly one after hiding the dialog.
		/// </summary>
		class ClosedListener : IEventListener<AppLimitedTimeDialogClosedEvent>
		{
			public int heard;
			public void OnEventReceived(AppLimitedTimeDialogClosedEvent closed) { heard++; }
			public void AttachToEvents() { EventManager.AttachListener<AppLimitedTimeDialogClosedEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<AppLimitedTimeDialogClosedEvent>(this); }
		}

		[Theory]
		[InlineData(true, "You played to the end of {1}")]
		[InlineData(false, "You played in {1}")]
		public void TheEventOverDialogForAPlayerWhoPlayedShowsTheFinalBracketTextBeforeThePlayedText(bool playedInFinal, string expected)
		{
			Load();
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			strings.data["FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:PLAYED_LAST"] = "You played to the end of {1}";
			strings.data["FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:PLAYED_ANY"] = "You played in {1}";
			Push(_store, "AppStrings", strings);
			// A player who played in the event. playedInFinal chooses the PLAYED_LAST text when
			// true and the PLAYED_ANY text when false.
			UserFlashTournamentDataMessage bracket = Bracket(3, "Bronze", 9, TimeUtils.Now + 300);
			bracket.hasPlayedInEvent = true;
			bracket.hasPlayedInFinalBracket = playedInFinal;
			bracket.groupRewards = new Belsavel.Game.Rewards.AppRewardMessage();
			Push(_store, "UserFlashTournamentData", bracket);
			var closed = new ClosedListener();
			closed.AttachToEvents();
			try
			{
				// As the limited-time event state presents the event-over notice.
				BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeExpired, ViewPresentation.Immediate);
				Engine.Run(2);
				var over = UnityEngine.Object.FindObjectOfType<FlashTournamentExpiredView>();
				// The texts and section states are read before hiding, and asserted after the hide
				// so that the close event has been counted by then.
				string body = over.transform.Find("Body").GetComponent<FontController>().text;
				bool playedShown = over.transform.Find("Played").gameObject.activeSelf;
				bool neverPlayedShown = over.transform.Find("NeverPlayed").gameObject.activeSelf;
				over.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);

				Assert.Equal(expected.Replace("{1}", "Bronze"), body);
				Assert.True(playedShown);
				Assert.False(neverPlayedShown);
				Assert.Equal(1, closed.heard);
			}
			finally
			{
				closed.DetachFromEvents();
			}
		}

		[Fact]
		public void TheAlmostOverDialogShowsThePlayersTeamScoreFirst()
		{
			Load();
			LoadStrings("FLASH_TOURNAMENT:ALMOST_OVER:BODY", "{1} ends soon");
			Push(_store, "UserFlashTournamentData", Bracket(3, "Bronze", 9, TimeUtils.Now + 300));
			var leaderboard = new FlashTournamentLeaderboardManager();
			// The locator is set before the model is loaded; in finally the manager is disposed
			// and the locator cleared.
			FlashTournamentLeaderboardManagerLocator.SetManager(leaderboard);
			leaderboard.InitGameContextModel(_store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
			// Builds a leaderboard row in bracket 3 with one score for the given user and team.
			Func<int, int, int, UserFlashTournamentLeaderboardMessage> row = (user, team, score) => new UserFlashTournamentLeaderboardMessage { userId = user, bracketId = 3, teamId = team, scores = new[] { score } };
			Push(_store, "UserFlashTournamentLeaderboardData", new FlashTournamentLeaderboardMessage
			{
				leaderboardInfo = new List<UserFlashTournamentLeaderboardMessage> { row(11, 1, 50), row(13, 2, 70) },
				userLeaderboardInfo = row(10, 2, 20),
			});
			try
			{
				// As the limited-time event state presents the almost-over notice.
				BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired, ViewPresentation.Immediate);
				Engine.Run(2);
				var almostOver = UnityEngine.Object.FindObjectOfType<FlashTournamentAlmostExpiredView>();
				Func<string, string> label = path => almostOver.transform.Find(path).GetComponent<FontController>().text;

				Assert.Equal("Bronze ends soon", label("Body"));
				// Team 2 holds user 13 with 70 and the player, user 10, with 20, for a total of
				// 90; team 1 has user 11's 50. The player's team is shown first, so 90 is in
				// TeamOneScore and 50 is in TeamTwoScore.
				Assert.Equal("90", label("TeamOneScore"));
				Assert.Equal("50", label("TeamTwoScore"));
				almostOver.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
			}
			finally
			{
				leaderboard.Dispose();
				FlashTournamentLeaderboardManagerLocator.SetManager(null);
			}
		}
		[Fact]
		public void PlayNowOnTheEventIntroTakesThePlayerFromTheWorldMapIntoTheFlashRoom()
		{
			// A running LobbyApp whose constants name group 9 and whose user is 10, matching the
			// bracket ids used here.
			var app = new Belsavel.Tests.Game.LobbyApp(new AppConstantsMessage { flashTournamentGroupId = 9 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10 } });
			try
			{
				app.Start();
				// Any dialog the lobby opened on entry (the daily bonus) is out of the way.
				foreach (Belsavel.Game.DailyBonusView bonus in app.canvas.GetComponentsInChildren<Belsavel.Game.DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
				// Pushes go to the app's own GameContextController, found in the scene.
				GameContextController store = UnityEngine.Object.FindObjectOfType<GameContextController>();
				UserFlashTournamentDataMessage bracket = Bracket(3, "Bronze", 9, TimeUtils.Now + 300);
				bracket.groupRewards = new Belsavel.Game.Rewards.AppRewardMessage();
				Push(store, "UserFlashTournamentData", bracket);
				// As the world map's loading state ends.
				ApplicationController.Instance.GoToLoadedWorldMap();
				BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeIntro, ViewPresentation.Immediate);
				Engine.Run(2);

				UnityEngine.Object.FindObjectOfType<FlashTournamentIntroView>().OnPlayNowButtonPressed();
				Engine.Run(2);

				// Play Now enters room 9, the bracket's roomId, and the intro dialog is gone.
				Assert.Equal(9, ApplicationController.Instance.GetCurrentRoomId());
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentIntroView>());
			}
			finally
			{
				app.Stop();
			}
		}
		[Fact]
		public void TheEventOverButtonTakesThePlayerFromTheLobbyToTheWorldMap()
		{
			var app = new Belsavel.Tests.Game.LobbyApp(new AppConstantsMessage { flashTournamentGroupId = 9 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10 } });
			try
			{
				app.Start();
				// Any dialog the lobby opened on entry (the daily bonus) is out of the way.
				foreach (Belsavel.Game.DailyBonusView bonus in app.canvas.GetComponentsInChildren<Belsavel.Game.DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
				UserFlashTournamentDataMessage bracket = Bracket(3, "Bronze", 9, TimeUtils.Now + 300);
				bracket.groupRewards = new Belsavel.Game.Rewards.AppRewardMessage();
				Push(UnityEngine.Object.FindObjectOfType<GameContextController>(), "UserFlashTournamentData", bracket);
				BingoEventDelegate.PresentDialogForEvent(FlashEvent(), LimitedTimeEventNoticeType.EventNoticeTypeExpired, ViewPresentation.Immediate);
				Engine.Run(2);

				UnityEngine.Object.FindObjectOfType<FlashTournamentExpiredView>().OnPlayNowButtonPressed();
				Engine.Run(2);

				// The app's screen is read from layer 0 of the ApplicationController animator,
				// whose WorldMap state marks the world map.
				Assert.True(ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("WorldMap"));
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentExpiredView>());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
