using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Playing regular tournament 5 through the manager the model loader registers: the entry fee,
	/// the round results and the seen flags, with the player's coins and the queued change events.
	/// </summary>
	public class TournamentPlayTests : TournamentApp
	{
		[Fact]
		public void PayingTheEntryFeeSpendsTheCoinsMarksTheMatchPaidAndTellsTheServer()
		{
			ITournamentManager manager = LoadTournament(100);

			Assert.True(manager.StartTournament(kTournament, 1));

			Assert.Equal(70, _wallet.GetUserCurrency(kCoins).Amount);
			Assert.True(Assert.Single(manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData).IsPaid);
			var entered = Queued<EnterBingoTournamentChangeEventMessage>();
			Assert.Equal(new[] { 7, 5, 1 }, new[] { entered.roomId, entered.tournamentId, entered.matchNumber });
			Assert.Equal(30, entered.cost.currencyAmounts[0].amount);
		}

		[Fact]
		public void APlayerWhoCannotPayTheEntryFeeIsTurnedAwayAndNothingChanges()
		{
			ITournamentManager manager = LoadTournament(20);

			Assert.False(manager.StartTournament(kTournament, 1));

			Assert.Equal(20, _wallet.GetUserCurrency(kCoins).Amount);
			Assert.Empty(manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData);
			Assert.Empty(_events.ChangeEvents.ToArray().OfType<EnterBingoTournamentChangeEventMessage>());
		}

		[Fact]
		public void RoundResultsAreWrittenIntoThePaidMatchAndMoveThePlayerPastARival()
		{
			ITournamentManager manager = LoadTournament(100);
			manager.StartTournament(kTournament, 1);

			TournamentMatchUserData match = manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast();

			// The game request adds the round it starts (RequestAndCountdownStateMachineBehaviour).
			match.AddRound();
			manager.AddRoundResult(kTournament, 200, 4);
			match.AddRound();
			manager.AddRoundResult(kTournament, 150, 2);

			Assert.Equal(new[] { 200, 150 }, match.Scores);
			Assert.Equal(6, match.GetCardsPlayed());
			ITournamentLeaderboardManager leaderboard = TournamentLeaderboardManagerLocator.GetManager();
			Assert.Equal(new[] { 1, 2 }, new[] { leaderboard.GetCurrentLeaderboardPlayerData(1, false).Rank, leaderboard.GetPreviousRankForTournament(5) });
		}

		/// <summary>The hub as the pregame state of the bingo room presents it on the first entry.</summary>
		TournamentHubView ShowHub(ITournamentManager manager, Action play)
		{
			manager.MarkTournamentGrandPrizeAsSeen(kTournament);
			PoolRoundTiles();
			_hub = manager.PresentTournamentHubDialog(kTournament, "Candy Room", play, false);
			Engine.Run(5);
			return UnityEngine.Object.FindObjectOfType<TournamentHubView>();
		}

		[Fact]
		public void FromTheStartThreeRoundsPlayedThroughTheHubAreScoredWithTheirBingosAndRankedByTheServerUnderTheGivenNameAndEndInTheMatchSummary()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				const int coins = 1; // the seed's cash currency, in which the fee is set
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				// The card picker tells the tournament's win patterns on the first round only.
				Func<bool> winPatternsTold = () => UnityEngine.Object.FindObjectOfType<CardSelectView>().transform.Find("TournamentWinPatternMessage").gameObject.activeSelf;
				app.EnterTournamentRoom(7);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectsOfType<TournamentRoundItemView>().Length == 3));
				long before = wallet.GetUserCurrency(coins).Amount;
				app.Press("TournamentHubDialog/Replay");
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<CardSelectView>() != null && winPatternsTold()));
				Assert.Equal("This tournament has its own win patterns: check them before you daub!", UnityEngine.Object.FindObjectOfType<CardSelectView>().transform.Find("TournamentWinPatternMessage/Text").GetComponent<UnityEngine.UI.Text>().text);
				app.PressCardCosting("10");
				Assert.True(app.FramesUntil(() => app.Lines.Any(line => line.StartsWith("[server] GenerateAndStartBingoTournamentGame answered: BingoGameData"))));

				// The fee (30) and the card (10).
				Assert.Equal(before - 40, wallet.GetUserCurrency(coins).Amount);
				TournamentMatchUserData match = Assert.Single(TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(kTournament).MatchData);
				Assert.True(match.IsPaid);
				Assert.Single(match.RoundData);

				// The round played to its bingo: the called numbers tapped, the bingo button.
				app.PlayRoundToItsBingo();
				// The results: the server applies the round and answers with the match and the player's global row.
				Assert.True(app.FramesUntil(() => app.Lines.Contains("[host] game context received: UserTournamentData, TournamentLeaderboards"), 400));
				int score = TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().Scores[0];
				UserTournamentLeaderboardData own = TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(1, false);
				Assert.Equal(new[] { score, 1 }, new[] { own.TotalScore, own.RoundsPlayed });
				// Ranked among the seed's rivals (900, 600, 300).
				Assert.Equal(1 + new[] { 900, 600, 300 }.Count(rival => rival > score), own.Rank);
				// Each bingo adds 100 (the seed's rank multipliers) to the daubs' coins and experience.
				Func<string, string> result = path => UnityEngine.Object.FindObjectOfType<PostGameRewardView>().transform.Find(path).GetComponent<FontController>().text;
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<PostGameRewardView>() != null));
				Assert.Equal(score.ToString(), result("Tournament/RoundScore"));
				Assert.True(score > 100 * int.Parse(result("Middle/Bingos")));
				// Past the results, the hub asks the nameless player for a name, which the server keeps.
				Assert.True(app.FramesUntil(() =>
				{
					app.TryPress("PostGameCollectionDialog/Continue", 3);
					app.TryPress("PostBingoRewardDialog/Continue", 3);
					app.TryPress("PostBingoRewardDialog/Bottom/Skip", 3);
					return UnityEngine.Object.FindObjectOfType<TournamentEnterNameView>() != null;
				}, 600), string.Join("\n", new Belsavel.Host.UserInput(_ => { }).Screen()));
				// An emoji-only name is no name (the field takes no emoji): the server's error shows.
				FontController invalid = UnityEngine.Object.FindObjectOfType<TournamentEnterNameView>().transform.Find("InvalidName/Message").GetComponent<FontController>();
				app.Type("Name", "\U0001F600");
				app.Press("Submit");
				Assert.True(app.FramesUntil(() => invalid.text == "Please enter a name.", 300));
				// The name, its emoji left out; the prompt sends one name in 5 seconds: the player submits until it goes.
				app.Type("Name", "Ann\U0001F600");
				Assert.True(app.FramesUntil(() => !app.TryPress("TournamentEnterNameView/Submit", 30) && UnityEngine.Object.FindObjectOfType<TournamentNameConfirmView>() != null, 600));
				Assert.Contains("Ann", UnityEngine.Object.FindObjectOfType<TournamentNameConfirmView>().GetComponentInChildren<FontController>().text);
				// The player's row on the board has the name, and the next login the name.
				Assert.Equal("Ann", TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(1, false).DisplayName);
				ResponseMessage login = app.Server.Answer("Login", ProtobufMessage.Serialize(new LoginMessage { RequestMessage = new RequestMessage() }));
				var context = (GameContextMessage)ProtobufMessage.Model.Deserialize(new System.IO.MemoryStream(login.gameContext), null, typeof(GameContextMessage));
				Assert.Equal("Ann", ((UserTournamentDataMessage)context.values[Array.IndexOf(context.keys, "UserTournamentData")].GetContainedMessage()).customUserName);
				// The confirm closes, and the view queued behind it shows: the seed's earlier reward.
				app.Press("TournamentNameConfirmDialog/Close", 30);
				Assert.Null(UnityEngine.Object.FindObjectOfType<TournamentNameConfirmView>());
				app.Press("TournamentRewardDialog/Collect");

				// The play goes on to the second and third rounds (the hub's Play); the player closes what shows in
				// front. The grand prize shows twice, as the first entry and the hub's return after the first round
				// (before the player had seen it) queued it; once seen, it does not come back, nor the win patterns.
				int grandPrizes = 0;
				Func<Func<bool>, bool> playOnUntil = shown => app.FramesUntil(() =>
				{
					foreach (string button in new[] { "PostGameCollectionDialog/Continue", "PostBingoRewardDialog/Continue", "PostBingoRewardDialog/Bottom/Skip", "AchievementsCompletedDialog/CloseButton", "AchievementsBannerSlider/CloseButton", "TournamentRewardDialog/Collect" })
						app.TryPress(button, 0);
					if (app.TryPress("TournamentGrandPrizeDialog/Close", 0))
						grandPrizes++;
					return shown();
				}, 900);
				for (int round = 2; round <= 3; round++)
				{
					Assert.True(playOnUntil(() => UnityEngine.Object.FindObjectOfType<CardSelectView>() != null || app.TryPress("TournamentHubDialog/Play", 10)));
					Assert.False(winPatternsTold());
					app.PressCardCosting("10");
					app.PlayRoundToItsBingo();
				}
				// The third round ends the match: its summary ranks the player (shown as the player's own, "me") among the top three.
				Assert.True(playOnUntil(() => UnityEngine.Object.FindObjectOfType<TournamentSummaryView>() != null), string.Join("\n", new Belsavel.Host.UserInput(_ => { }).Screen()));
				Assert.Equal(2, grandPrizes);
				var summary = UnityEngine.Object.FindObjectOfType<TournamentSummaryView>().transform;
				Assert.Contains(AppSharedStrings.DefaultUserName, new[] { "First", "Second", "Third" }.Select(place => summary.Find("TopPlayers/" + place + "/Name").GetComponent<FontController>().text));
				// Its Replay pays the next match's fee (the seed's 40).
				before = wallet.GetUserCurrency(coins).Amount;
				Assert.Equal("40", summary.Find("Replay/Cost").GetComponent<FontController>().text);
				app.Press("TournamentFinalRankDialog/Replay", 10);
				Assert.Equal(before - 40, wallet.GetUserCurrency(coins).Amount);
				Assert.Equal(2, TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(kTournament).MatchData.Count);
				Assert.Null(UnityEngine.Object.FindObjectOfType<TournamentSummaryView>());
				// Back to the lobby, as the room's Home does: the room stops listening to the tournaments.
				ApplicationController.Instance.GoToLobby();
				app.Frames(10);
			}
		}

		[Fact]
		public void TheHubClosesWhenItsTournamentEnds()
		{
			ITournamentManager manager = LoadTournament(100);
			bool shownBefore = ShowHub(manager, () => { }) != null;

			long now = TimeUtils.Now;
			Push(_store, "TournamentData", new TournamentDataMessage
			{
				tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 1 } },
				tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 1, roomId = 7, startTime = now - 600, endTime = now - 1 } },
			});
			Engine.Run(5);

			Assert.True(shownBefore);
			Assert.Null(UnityEngine.Object.FindObjectOfType<TournamentHubView>());
		}

		[Fact]
		public void TheHubStaysOpenWhenAnotherTournamentStarts()
		{
			ITournamentManager manager = LoadTournament(100);
			ShowHub(manager, () => { });

			long now = TimeUtils.Now;
			Push(_store, "TournamentData", new TournamentDataMessage
			{
				tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 1 }, new TournamentGroupDataMessage { tournamentGroupId = 2 } },
				tournamentRoomData = new[]
				{
					new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 1, roomId = 7, startTime = now - 10, endTime = now + 600 },
					new TournamentRoomDataMessage { tournamentId = 6, tournamentGroupId = 2, roomId = 8, startTime = now - 1, endTime = now + 600 },
				},
			});
			Engine.Run(5);

			Assert.Equal(2, manager.GetActiveTournaments().Count);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<TournamentHubView>());
		}

		[Fact]
		public void FromTheStartTheHubsLeaderboardButtonShowsTheBoardsTabsAndACancelledFacebookConnect()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				app.EnterTournamentRoom(7);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentHubView>() != null));
				// Before any round of the player's.
				app.Press("TournamentHubDialog/Leaderboard");
				var view = UnityEngine.Object.FindObjectOfType<TournamentLeaderboardView>();
				Func<string, bool> shown = path => view.transform.Find(path).gameObject.activeInHierarchy;
				Func<string[]> names = () => view.GetComponentsInChildren<TournamentLeaderboardItemView>().Select(row => row.transform.Find("Front/Name").GetComponent<FontController>().text).ToArray();
				Assert.True(app.FramesUntil(() => shown("Available") && names().Length > 0));
				Assert.Contains("Rival One", names());

				// The previous tournament's board, then the friends' one, which asks for Facebook first.
				app.Press("Tabs/Previous");
				Assert.True(app.FramesUntil(() => names().Contains("Old Champ")));
				Assert.False(view.transform.Find("Tabs/Current").GetComponent<Toggle>().isOn);
				app.Press("Tabs/Friends");
				Assert.True(shown("ConnectToFacebook"));
				// The Facebook login ends cancelled (the stand-in's default): the board asks again.
				app.Press("ConnectToFacebook/Connect");
				Assert.False(shown("Loading"));
				Assert.True(shown("ConnectToFacebook"));
				app.Press("LeaderboardDialog/Close");
				Assert.Null(UnityEngine.Object.FindObjectOfType<TournamentLeaderboardView>());
				app.Press("TournamentHubDialog/Close", 10);
			}
		}

		[Fact]
		public void TheLobbyTileShowsTheTimerThePlayersRankAndThePendingRewardCount()
		{
			ITournamentManager manager = LoadTournament(100);
			var reward = new Belsavel.Game.Rewards.AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 40) };
			Push(_store, "UserTournamentRewardData", new UserTournamentRewardListMessage { values = new List<UserTournamentRewardMessage> { new UserTournamentRewardMessage { tournamentId = 4, tournamentGroupId = 1, rank = 2, rewards = reward } } });
			manager.StartTournament(kTournament, 1);
			manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().AddRound();
			manager.AddRoundResult(kTournament, 400, 4);
			new GameObject("TournamentViewContainer").AddComponent<ViewManager>();

			// As the lobby presents it for a tournament room.
			IDisposable tile = manager.PresentTournamentLobbyView(7);
			Engine.Run(5);
			var view = UnityEngine.Object.FindObjectOfType<TournamentLobbyView>();
			Func<string, GameObject> child = path => view.transform.Find(path).gameObject;

			Assert.True(child("Timer").activeSelf);
			Assert.NotEqual("", child("Timer/Label").GetComponent<FontController>().text);
			Assert.True(child("Rank").activeSelf);
			Assert.Equal("1st", child("Rank/Label").GetComponent<FontController>().text);
			Assert.True(child("RewardBadge").activeSelf);
			Assert.Equal("1", child("RewardBadge/Count").GetComponent<FontController>().text);
			Assert.Equal(new[] { "1st", "2nd", "3rd" }, view.GetComponentsInChildren<FontController>().Where(label => label.name == "Rank" ).Select(label => label.text));
			tile.Dispose();
		}

		[Fact]
		public void TheWorldMapTimerCountsDownTheRunningTournament()
		{
			ITournamentManager manager = LoadTournament(100);
			new GameObject("TournamentTimer").AddComponent<ViewManager>();

			// As the world map presents it under its named view manager.
			IDisposable timer = manager.PresentTournamentWorldMapTimerView("TournamentTimer");
			Engine.Run(5);
			var view = UnityEngine.Object.FindObjectOfType<Belsavel.Game.WorldMap.TournamentWorldMapTimerView>();
			Func<string, GameObject> child = path => view.transform.Find(path).gameObject;

			Assert.StartsWith("TournamentTimerCanvas", view.name);
			Assert.False(child("Loading").activeSelf);
			Assert.True(child("Timer").activeSelf);
			Assert.NotEqual("", child("Timer").GetComponent<FontController>().text);
			timer.Dispose();
		}

		[Fact]
		public void SeeingTheGrandPrizeIsRememberedAndTold()
		{
			ITournamentManager manager = LoadTournament(100);

			manager.MarkTournamentGrandPrizeAsSeen(kTournament);

			Assert.True(manager.LoadUserTournamentDataByTournamentId(kTournament).HasGrandPrizeShown);
			Assert.Equal(5, Queued<MarkTournamentGrandPrizeSeenChangeEventMessage>().tournamentId);
		}
		[Fact]
		public void SeeingTheWinPatternsIsRememberedAndTold()
		{
			ITournamentManager manager = LoadTournament(100);

			// As the bingo room marks them once it has shown the tournament's win patterns.
			manager.MarkTournamentWinPatternsAsSeen(kTournament);

			Assert.True(manager.LoadUserTournamentDataByTournamentId(kTournament).HasWinPatternsShown);
			Assert.Equal(5, Queued<MarkTournamentWinPatternsSeenChangeEventMessage>().tournamentId);
		}
	}
}
