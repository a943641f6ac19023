using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// The flash tournament screens of bracket 3 ("Bronze", room 9, group 9): the player (user 10,
	/// level 12) plays for team 2 with Cal (70 points) against Bea (team 1, 50 points).
	/// </summary>
	public class FlashTournamentScreensTests : IDisposable
	{
		readonly List<IDisposable> _models = new List<IDisposable>();
		GameContextController _store;
		ChangeEventController _events;
		UserFlashTournamentDataMessage _bracketMessage;

		public void Dispose()
		{
			_models.ForEach(model => model.Dispose());
			FlashTournamentLeaderboardManagerLocator.SetManager(null);
			TournamentManagerFactory.Reset();
		}

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static UserFlashTournamentLeaderboardMessage Row(int user, string name, int team, int rank, int score)
		{
			return new UserFlashTournamentLeaderboardMessage { userId = user, userName = name, userLevel = 20, bracketId = 3, teamId = team, rank = rank, scores = new[] { score } };
		}

		/// <summary>The models and managers joined as AppGameContextModelLoader joins them; the boards fresh (fetched within the buffer time).</summary>
		void Load()
		{
			_events = StartHelpers.StartControllers(1);
			_store = _events.gameContext;
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			UserInfo.Instance.InitGameContextModel(_store, "UserInfo", CacheDataType.User);
			Push(_store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			Push(_store, "AppConstants", new AppConstantsMessage { flashTournamentGroupId = 9, tournamentLeaderboardsUpdateBufferTime = 60, sharedConstants = new Belsavel.Core.AppConstants.SharedConstantsMessage() });
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			strings.data["GENERAL_TEXT:ME"] = "Me";
			strings.data["FLASH_TOURNAMENT_LEADERBOARD:ITEM_VIEW:LEVEL_LABEL"] = "Lv {0}";
			Push(_store, "AppStrings", strings);

			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(_store, "UserFlashTournamentData", CacheDataType.User);
			var rewards = new UserFlashTournamentRewardMap();
			rewards.InitGameContextModel(_store, "UserFlashTournamentRewardData", CacheDataType.User);
			var leaderboard = new FlashTournamentLeaderboardManager();
			FlashTournamentLeaderboardManagerLocator.SetManager(leaderboard);
			leaderboard.InitGameContextModel(_store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
			var flash = new FlashTournamentManager(bracket, rewards, null);
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(new TournamentRoomDataMap(), new UserTournamentRoomMap(), new UserTournamentRewardMap()));
			TournamentManagerFactory.SetManager(flash);
			FlashTournamentManagerFactory.SetManager(flash);
			_models.AddRange(new IDisposable[] { bracket, rewards, leaderboard });

			// Prizes for places 1, 4 to 10 and 11 on.
			var prizes = new TournamentRewardScheduleMessage();
			foreach (int place in new[] { 1, 4, 11 })
				prizes.data[place] = new Belsavel.Game.Rewards.AppRewardMessage();
			long now = TimeUtils.Now;
			Push(_store, "UserFlashTournamentData", _bracketMessage = new UserFlashTournamentDataMessage
			{
				eventId = 2, bracketId = 3, bracketName = "Bronze", roomId = 9, tournamentGroupId = 9, minLevel = 5,
				endTime = now + 900, bracketEndTimes = new List<int> { (int)now - 10, (int)now + 300 }, groupRewards = new Belsavel.Game.Rewards.AppRewardMessage(), bracketRewards = prizes,
				currentMatchNumber = 1, costSchedule = new TournamentCostScheduleMessage { keys = new[] { 1 }, values = new[] { new Belsavel.Currency.GameCurrencyAmountGroupMessage(3, 20) } },
			});
			Push(_store, "UserFlashTournamentLeaderboardData", new FlashTournamentLeaderboardMessage
			{
				leaderboardInfo = new List<UserFlashTournamentLeaderboardMessage> { Row(11, "Bea", 1, 1, 50), Row(13, "Cal", 2, 1, 70) },
				userLeaderboardInfo = Row(10, "Ann", 2, 2, 20),
			});
		}

		[Fact]
		public void TheTeamLeaderboardShowsThePlayersTeamOnTheLeftWithItsTotalAndTheWinningSide()
		{
			Load();
			// The rows come from the object pool, as preloaded prefabs do.
			foreach (string row in new[] { "FlashTournamentLeaderboardUserRow", "FlashTournamentLeaderboardTeamARow", "FlashTournamentLeaderboardTeamBRow" })
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>(row)), row, 10);

			// As the hub's leaderboard button asks the routing manager for the group's board.
			TournamentManagerFactory.GetManager().PresentTournamentLeaderboardDialog(9);
			Engine.Run(5);
			var view = UnityEngine.Object.FindObjectOfType<FlashTournamentLeaderboardView>();
			Func<string, string[]> names = team => view.transform.Find(team).GetComponentsInChildren<FlashTournamentLeaderboardItemView>()
				.Select(row => row.transform.Find("Front/Name").GetComponent<FontController>().text).ToArray();
			Func<string, string> total = team => view.transform.Find(team + "/Score").GetComponent<FontController>().text;

			Assert.False(view.transform.Find("Loading").gameObject.activeSelf);
			Assert.Equal(new[] { "Cal", "Me" }, names("LeftTeam"));
			Assert.Equal(new[] { "Bea" }, names("RightTeam"));
			Assert.Equal(new[] { "90", "50" }, new[] { total("LeftTeam"), total("RightTeam") });
			Assert.True(view.GetComponent<Animator>().GetBool("LeftIsWinning"));
			Assert.StartsWith("FlashTournamentLeaderboardUserRow", view.transform.Find("LeftTeam").GetComponentsInChildren<FlashTournamentLeaderboardItemView>()[1].name);
			view.OnCloseButtonPressed();
			Engine.Run(2);
			Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentLeaderboardView>());
		}
		[Fact]
		public void TheFlashHubShowsTheTeamScoresAndRankAndFirstThePrizesOfTheRewardedPlacesSeenOnceClosed()
		{
			Load();
			// Prize amounts are shown in the currencies the player's currency manager knows.
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(_store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			_models.Add(wallet);
			ITournamentManager manager = TournamentManagerFactory.GetManager();
			TournamentId bracket = manager.LoadTournamentDataByRoomId(9).TournamentId;
			for (int i = 0; i < 3; i++)
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("TournamentRoundView")), "TournamentRoundViewTournamentRoundView", 3);

			// As the pregame state of the flash room presents the hub on the first entry.
			IDisposable hub = manager.PresentTournamentHubDialog(bracket, "Bronze Room", () => { }, false);
			try
			{
				Engine.Run(5);
				var scoreBar = UnityEngine.Object.FindObjectOfType<FlashTournamentHubScoreBarView>();
				Func<string, string> label = path => scoreBar.transform.Find(path).GetComponent<FontController>().text;
				var payout = UnityEngine.Object.FindObjectOfType<FlashTournamentPayoutView>();
				string[] places = new[] { "First", "Second", "Third" }.Select(place => payout.transform.Find(place + "/Rank").GetComponent<FontController>().text).ToArray();
				payout.OnCloseButtonPressed();
				Engine.Run(2);

				Assert.Equal(new[] { "2nd", "90", "50" }, new[] { label("Rank"), label("UserTeamScore"), label("OtherTeamScore") });
				Assert.Equal(new[] { "1st", "4th", "11th" }, places);
				Assert.True(manager.LoadUserTournamentDataByTournamentId(bracket).HasGrandPrizeShown);
				Assert.Equal(3, _events.ChangeEvents.ToArray().OfType<MarkFlashTournamentGrandPrizeSeenChangeEventMessage>().Single().bracketId);
			}
			finally
			{
				hub.Dispose();
				Engine.Run(2);
			}
		}
		[Fact]
		public void AfterTheThirdRoundTheFlashHubShowsTheTeamSummaryWhoseReplayPaysTheNextMatch()
		{
			Load();
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(_store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			_models.Add(wallet);
			Push(_store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(3, 100) } });
			// The server's bracket data after a paid match of three rounds: the next match is the second.
			UserFlashTournamentDataMessage played = ProtobufMessage.Deserialize<UserFlashTournamentDataMessage>(ProtobufMessage.Serialize(_bracketMessage));
			played.hasSeenGrandPrizeDialog = true;
			played.currentMatchNumber = 2;
			played.matchesPlayed = new List<UserTournamentMatchMessage> { new UserTournamentMatchMessage { isPaid = true, scores = new List<int> { 5, 10, 5 }, cardsPlayed = new List<int> { 2, 2, 2 } } };
			Push(_store, "UserFlashTournamentData", played);
			ITournamentManager manager = TournamentManagerFactory.GetManager();
			TournamentId bracket = manager.LoadTournamentDataByRoomId(9).TournamentId;
			for (int i = 0; i < 3; i++)
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("TournamentRoundView")), "TournamentRoundViewTournamentRoundView", 3);
			int replayed = 0;

			// As the re-entry state of the flash room presents the hub (animated) after the third round.
			IDisposable hub = manager.PresentTournamentHubDialog(bracket, "Bronze Room", () => replayed++, true);
			try
			{
				Engine.Run(120);
				var summary = UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>();
				Func<string, string> label = path => summary.transform.Find(path).GetComponent<FontController>().text;
				string[] shown = { label("User/Placement"), label("Replay/Cost") };
				summary.OnPurchaseReplayPressed();
				Engine.Run(2);

				Assert.Equal(new[] { "2nd", "20" }, shown);
				Assert.Equal(1, replayed);
				Assert.Equal(80, wallet.GetUserCurrency(3).Amount);
				var entered = _events.ChangeEvents.ToArray().OfType<EnterBingoFlashTournamentChangeEventMessage>().Single();
				Assert.Equal(new[] { 9, 3, 2 }, new[] { entered.roomId, entered.tournamentId, entered.matchNumber });
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>());
			}
			finally
			{
				hub.Dispose();
				Engine.Run(2);
			}
		}
		[Fact]
		public void TheLobbyTileOfTheFlashRoomCountsDownTheBracket()
		{
			Load();
			new GameObject("TournamentViewContainer").AddComponent<ViewManager>();

			// As the lobby presents it for the flash room.
			IDisposable tile = TournamentManagerFactory.GetManager().PresentTournamentLobbyView(9);
			try
			{
				Engine.Run(5);
				var view = UnityEngine.Object.FindObjectOfType<FlashTournamentLobbyView>();
				Func<string, GameObject> child = path => view.transform.Find(path).gameObject;

				Assert.True(child("Timer").activeSelf);
				Assert.False(child("Loading").activeSelf);
				Assert.StartsWith("00:0", child("Timer").GetComponent<FontController>().text);
			}
			finally
			{
				tile.Dispose();
			}
		}

		[Fact]
		public void TheWorldMapShowsTheFlashTimerWhileTheFlashBracketRuns()
		{
			Load();
			new GameObject("TournamentTimer").AddComponent<ViewManager>();

			// As the world map presents its timer under its named view manager.
			IDisposable timer = TournamentManagerFactory.GetManager().PresentTournamentWorldMapTimerView("TournamentTimer");
			try
			{
				Engine.Run(5);
				var view = UnityEngine.Object.FindObjectOfType<Belsavel.Game.WorldMap.TournamentWorldMapTimerView>();

				Assert.StartsWith("FlashTournamentTimerCanvas", view.name);
				Assert.True(view.transform.Find("Timer").gameObject.activeSelf);
				Assert.NotEqual("", view.transform.Find("Timer").GetComponent<FontController>().text);
			}
			finally
			{
				timer.Dispose();
			}
		}
		[Fact]
		public void SeeingTheFlashWinPatternsIsRememberedAndTold()
		{
			Load();
			ITournamentManager manager = TournamentManagerFactory.GetManager();
			TournamentId bracket = manager.LoadTournamentDataByRoomId(9).TournamentId;

			// As the bingo room marks them once it has shown the bracket's win patterns.
			manager.MarkTournamentWinPatternsAsSeen(bracket);

			Assert.True(manager.LoadUserTournamentDataByTournamentId(bracket).HasWinPatternsShown);
			Assert.Equal(3, _events.ChangeEvents.ToArray().OfType<MarkFlashTournamentWinPatternsSeenChangeEventMessage>().Single().bracketId);
		}
	}
}
