/*
 * Drives the flash tournament screens. Two tests start the whole app from the world map and press
 * through the hub, leaderboard and reward dialogs, and they do not call Load. The other three
 * build the models through the inherited Start, push one bracket and its team board with Load, and
 * call the tournament manager directly. Load must run first in those tests, because the store, the
 * wallet and the managers it feeds are all created by Start. Results are read back from view
 * labels, the wallet and the queued change events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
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
	public class FlashTournamentScreensTests : TournamentApp
	{
		/// <summary>
		/// Kept so a test can copy the bracket and push a changed version under the same key.
		/// </summary>
		UserFlashTournamentDataMessage _bracketMessage;

		/// <summary>
		/// Builds one board row in bracket 3 with a single score and a fixed user level of 20.
		/// </summary>
		static UserFlashTournamentLeaderboardMessage Row(int user, string name, int team, int rank, int score)
		{
			return new UserFlashTournamentLeaderboardMessage { userId = user, userName = name, userLevel = 20, bracketId = 3, teamId = team, rank = rank, scores = new[] { score } };
		}

		/// <summary>The bracket and its board (fresh: fetched within the buffer time).</summary>
		void Load()
		{
			// Start makes the store, the wallet with 100 coins and every tournament model;
			// everything below is pushed into that store.
			Start(100);
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			// Flash group 9 is the same group the bracket names below, and the 60-second buffer
			// keeps the board pushed at the end from being fetched again.
			Push(_store, "AppConstants", new AppConstantsMessage { flashTournamentGroupId = 9, tournamentLeaderboardsUpdateBufferTime = 60, sharedConstants = new Belsavel.Core.AppConstants.SharedConstantsMessage() });
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			strings.data["GENERAL_TEXT:ME"] = "Me";
			strings.data["FLASH_TOURNAMENT_LEADERBOARD:ITEM_VIEW:LEVEL_LABEL"] = "Lv {0}";
			Push(_store, "AppStrings", strings);

			// Prizes for places 1, 4 to 10 and 11 on.
			var prizes = new TournamentRewardScheduleMessage();
			foreach (int place in new[] { 1, 4, 11 })
				prizes.data[place] = new Belsavel.Game.Rewards.AppRewardMessage();
			// The bracket ends 900 seconds from now, one bracket end time is 10 seconds past and
			// the other is 300 seconds ahead.
			long now = TimeUtils.Now;
			// The cost schedule has one step at match 1 costing 20 of currency 3, so every later
			// match costs 20 as well.
			Push(_store, "UserFlashTournamentData", _bracketMessage = new UserFlashTournamentDataMessage
			{
				eventId = 2, bracketId = 3, bracketName = "Bronze", roomId = 9, tournamentGroupId = 9, minLevel = 5,
				endTime = now + 900, bracketEndTimes = new List<int> { (int)now - 10, (int)now + 300 }, groupRewards = new Belsavel.Game.Rewards.AppRewardMessage(), bracketRewards = prizes,
				currentMatchNumber = 1, costSchedule = new TournamentCostScheduleMessage { keys = new[] { 1 }, values = new[] { new Belsavel.Currency.GameCurrencyAmountGroupMessage(3, 20) } },
			});
			// The player's own row is kept apart from the team rows: Ann, team 2, rank 2 with 20
			// points, which the summary later shows as 2nd.
			Push(_store, "UserFlashTournamentLeaderboardData", new FlashTournamentLeaderboardMessage
			{
				leaderboardInfo = new List<UserFlashTournamentLeaderboardMessage> { Row(11, "Bea", 1, 1, 50), Row(13, "Cal", 2, 1, 70) },
				userLeaderboardInfo = Row(10, "Ann", 2, 2, 20),
			});
		}

		[Fact]
		public void FromTheStartTheFlashHubsLeaderboardShowsThePlayersTeamOnTheLeftAndARowsPrizeShowsItsRankRewards()
		{
			// The hub and leaderboard data here come from the app's own start-up.
			using (var app = new StartedApp("WorldMap"))
			{
				app.EnterTournamentRoom(8);
				// The hub opens over several frames, so the presses wait for it.
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentHubView>() != null));
				app.Press("TournamentHubDialog/Leaderboard");
				var view = UnityEngine.Object.FindObjectOfType<FlashTournamentLeaderboardView>();
				// Reads the displayed names of the rows under one team container, in child order.
				Func<string, string[]> names = team => view.transform.Find(team).GetComponentsInChildren<FlashTournamentLeaderboardItemView>()
					.Select(row => row.transform.Find("Front/Name").GetComponent<FontController>().text).ToArray();
				// The rows load through the resource manifest.
				Assert.True(app.FramesUntil(() => names("LeftTeam").Length == 2 && names("RightTeam").Length == 2));

				// The player's team is on the left, and the player's own row shows Me instead of a
				// name.
				Assert.Equal(new[] { "Blue One", "Me" }, names("LeftTeam"));
				Assert.Equal(new[] { "Red One", "Red Two" }, names("RightTeam"));
				// The player's row has its own path; its prize button opens the rank rewards view.
				app.Press("FlashTournamentLeaderboardUserRow/Front/Prize");
				Assert.NotNull(UnityEngine.Object.FindObjectOfType<FlashTournamentRankRewardsView>());
				app.Press("FlashTournamentRankRewardsDialog/Close");
				app.Press("FlashTournamentLeaderboardDialog/Close");
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentLeaderboardView>());
				app.Press("TournamentHubDialog/Close", 10);
			}
		}

		[Fact]
		public void FromTheStartTheFlashHubShowsThePrizesOfTheRewardedPlacesWhoseRankButtonPagesTheRankRewards()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				app.EnterTournamentRoom(8);
				// The prizes of the rewarded places, from the header's payout button.
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentHubView>() != null));
				app.Press("TournamentHubDialog/Info/FlashTournamentInfoContainer/Payout");
				app.Press("FlashTournamentRewardDialog/Second/RankButton");
				var view = UnityEngine.Object.FindObjectOfType<FlashTournamentRankRewardsView>();
				Func<string> rank = () => view.transform.Find("Rank").GetComponent<FontController>().text;
				var ranks = new List<string> { rank() };
				for (int page = 0; page < 3; page++)
				{
					app.Press("FlashTournamentRankRewardsDialog/NextButton");
					ranks.Add(rank());
				}
				app.Press("FlashTournamentRankRewardsDialog/PreviousButton");
				ranks.Add(rank());
				app.Press("FlashTournamentRankRewardsDialog/Close");
				app.Press("FlashTournamentRewardDialog/Close");

				// Trace: the view opens on 2nd, Next gives 3rd and then wraps to 1st and then 2nd,
				// and Previous steps back to 1st. Only the last word of each label is compared.
				Assert.Equal(new[] { "2nd", "3rd", "1st", "2nd", "1st" }, ranks.Select(label => label.Split(' ').Last()));
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentRankRewardsView>());
				// Having opened the rewards from the payout button is expected to mark the grand
				// prize as shown on the player's data for room 8's tournament.
				Assert.True(TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(TournamentManagerFactory.GetManager().LoadTournamentDataByRoomId(8).TournamentId).HasGrandPrizeShown);
				app.Press("TournamentHubDialog/Close", 10);
			}
		}
		[Fact]
		public void AfterTheThirdRoundTheFlashHubShowsTheTeamSummaryWhoseCloseHidesItAndWhoseReplayPaysTheNextMatch()
		{
			Load();
			// The server's bracket data after a paid match of three rounds: the next match is the second.
			UserFlashTournamentDataMessage played = ProtobufMessage.Deserialize<UserFlashTournamentDataMessage>(ProtobufMessage.Serialize(_bracketMessage));
			// Deserialized from the serialized bracket, played is a separate copy, so these
			// changes leave _bracketMessage as first pushed.
			played.hasSeenGrandPrizeDialog = true;
			played.currentMatchNumber = 2;
			// One paid match of three rounds scoring 5, 10 and 5, with two cards in each round.
			played.matchesPlayed = new List<UserTournamentMatchMessage> { new UserTournamentMatchMessage { isPaid = true, scores = new List<int> { 5, 10, 5 }, cardsPlayed = new List<int> { 2, 2, 2 } } };
			Push(_store, "UserFlashTournamentData", played);
			ITournamentManager manager = TournamentManagerFactory.GetManager();
			TournamentId bracket = manager.LoadTournamentDataByRoomId(9).TournamentId;
			// The hub builds its round tiles from the pool, so they are added before it is
			// presented.
			PoolRoundTiles();
			// Counts calls of the replay callback; only the replay purchase is expected to make
			// one.
			int replayed = 0;

			// As the re-entry state of the flash room presents the hub (animated) after the third round.
			_hub = manager.PresentTournamentHubDialog(bracket, "Bronze Room", () => replayed++, true);
			// 120 frames give the animated hub time to bring up the summary.
			Engine.Run(120);
			var summary = UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>();
			Func<string, string> label = path => summary.transform.Find(path).GetComponent<FontController>().text;
			// The labels are read now, because Close removes the summary view.
			string[] shown = { label("User/Placement"), label("Replay/Cost") };
			// Its Close hides it, replaying nothing; the hub shown again shows it again.
			Assert.True(new Belsavel.Host.UserInput(line => { }).Press("FlashTournamentFinalRankDialog/Close"));
			// The summary's Close is pressed through a new input helper, since this test has no
			// started app.
			Engine.Run(2);
			Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>());
			// The first hub is disposed before the second is presented, so only one is open.
			_hub.Dispose();
			_hub = manager.PresentTournamentHubDialog(bracket, "Bronze Room", () => replayed++, true);
			Engine.Run(120);
			// The purchase is called on the view itself, not through a button path.
			UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>().OnPurchaseReplayPressed();
			Engine.Run(2);

			Assert.Equal(new[] { "2nd", "20" }, shown);
			Assert.Equal(1, replayed);
			// 100 starting coins less 20: the cost step at match 1 also covers match 2.
			Assert.Equal(80, _wallet.GetUserCurrency(kCoins).Amount);
			var entered = Queued<EnterBingoFlashTournamentChangeEventMessage>();
			// The queued entry names room 9, bracket 3 and the next match, 2.
			Assert.Equal(new[] { 9, 3, 2 }, new[] { entered.roomId, entered.tournamentId, entered.matchNumber });
			Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentSummaryView>());
		}
		[Fact]
		public void TheWorldMapShowsTheFlashTimerWhileTheFlashBracketRuns()
		{
			Load();
			// The timer is presented under the view manager found by this name, so the object has
			// to exist first.
			new GameObject("TournamentTimer").AddComponent<ViewManager>();

			// As the world map presents its timer under its named view manager.
			IDisposable timer = TournamentManagerFactory.GetManager().PresentTournamentWorldMapTimerView("TournamentTimer");
			try
			{
				Engine.Run(5);
				var view = UnityEngine.Object.FindObjectOfType<Belsavel.Game.WorldMap.TournamentWorldMapTimerView>();

				Assert.StartsWith("FlashTournamentTimerCanvas", view.name);
				Assert.True(view.transform.Find("Timer").gameObject.activeSelf);
				// Only checks that the timer shows some text, because the value depends on the
				// clock.
				Assert.NotEqual("", view.transform.Find("Timer").GetComponent<FontController>().text);
			}
			finally
			{
				// Disposing the handle takes the timer down even when an assertion fails.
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
			// Marking also queues exactly one change event for bracket 3; Queued fails when there
			// are none or several.
			Assert.Equal(3, Queued<MarkFlashTournamentWinPatternsSeenChangeEventMessage>().bracketId);
		}
	}
}
