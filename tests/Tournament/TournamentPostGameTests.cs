using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// A tournament round's end as the post-game state settles and shows it: the round score from the
	/// tournament's multipliers, written into the match and sent to the server, and the results
	/// dialog's round and score.
	/// </summary>
	public class TournamentPostGameTests : TournamentApp
	{
		/// <summary>A round of two cards: 40 cash, 10 experience and one card worth 25 bingoed at rank 2.</summary>
		static BingoGameResult Round()
		{
			var result = new BingoGameResult();
			result.cardsPlayed = 2;
			result.numberOfBingos = 1;
			result.numberOfCardsBingoed = 1;
			result.rewards.Add(new CurrencyReward(0, 40));
			result.rewards.Add(new ExperienceReward(10));
			result.bingoPerCard.AddRange(new[] { 25, 0 });
			result.bingoWinCalledCardIndices.Add(0);
			result.bingoWinCalledNumbers.Add(2);
			return result;
		}

		/// <summary>Tournament 5 where cash (currency 0) counts twice and bingos at ranks 1 to 3 three times; the models the settling reads, registered as AppGameContextModelLoader registers them.</summary>
		ITournamentManager Load()
		{
			var ranks = new IntToIntDictionaryMessage();
			ranks.data[1] = 3;
			ranks.data[4] = 1;
			ITournamentManager manager = LoadTournament(100, new TournamentScoreMultiplierDataMessage { cash = 2, experience = 1, rankMultiplierSchedule = ranks });
			SharedConstants.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			BingoUserAchievements.Instance.InitGameContextModel(_store, "BingoUserAchievements", CacheDataType.User);
			Push(_store, "AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage() });
			Push(_store, "BingoUserAchievements", new BingoUserAchievementsMessage());
			// The results dialog reads the room, its game type and the round header.
			RoomList.Instance.InitGameContextModel(_store, "RoomList", CacheDataType.System);
			GameTypeList.Instance.InitGameContextModel(_store, "GameTypeList", CacheDataType.System);
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(_store, "AppStrings", CacheDataType.System, true);
			Push(_store, "GameTypeList", new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, cardWidth = 5, cardHeight = 5 } } });
			var payouts = new IntToIntDictionaryMessage();
			payouts.data[1] = 1;
			Push(_store, "RoomList", new RoomListMessage { values = new[] { new RoomMessage { roomId = 7, worldId = 1, gameTypeId = 1, roomReward = new RoomRewardMessage { energyBetPayoutMultipliers = payouts } } } });
			var strings = new AppStringsMessage();
			strings.data["TOURNAMENT:POST_BINGO_REWARDS:ROUND_HEADER"] = "Round {0}";
			Push(_store, "AppStrings", strings);
			return manager;
		}

		[Fact]
		public void ARegularRoundScoresByTheMultipliersIntoThePaidMatchAndTheResultsShowRoundAndScore()
		{
			ITournamentManager manager = Load();
			manager.StartTournament(kTournament, 1);
			// The game request adds the round it starts (RequestAndCountdownStateMachineBehaviour).
			manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().AddRound();

			BingoGameResult round = Round();
			PostGameStateMachineBehaviour.HandleGameResult(round, 7, kTournament);
			PostGameStateMachineBehaviour.ShowPostGameRewardViewController(round, RoomList.Instance.LoadById(7), () => { }, () => { }, true, kTournament);
			Engine.Run(5);
			var results = UnityEngine.Object.FindObjectOfType<PostGameRewardView>();

			Assert.Equal(new[] { "Round 1", "165" }, new[] { "Round", "RoundScore" }.Select(label => results.transform.Find("Tournament/" + label).GetComponent<FontController>().text));
			var sent = Queued<CompleteTournamentRoundChangeEventMessage>();
			Assert.Equal(new[] { 5, 1, 1, 165 }, new[] { sent.tournamentId, sent.matchNumber, sent.roundNumber, sent.score });
			Assert.Equal(new[] { 165 }, manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().Scores);

			// The server stand-in, on the project's seed (rivals at 900, 600 and 300), applies the queued events and answers with the score and rank.
			using (var server = new Belsavel.Stubs.Server.GameServer(new Belsavel.Host.Settings().SeedPath) { Output = null })
			{
				var request = new ApplyChangesMessage { RequestMessage = new RequestMessage { method = "ApplyChanges", changeEvents = _events.ChangeEvents.ToArray().Select(change => new SelfDescribingProtobufMessage((ProtobufMessage)change)).ToArray() } };
				var answer = ProtobufMessage.Deserialize<GameContextMessage>(server.Answer("ApplyChanges", ProtobufMessage.Serialize(request)).gameContext);
				Func<string, object> model = key => answer.values[Array.IndexOf(answer.keys, key)].GetContainedMessage();

				var user = (UserTournamentDataMessage)model("UserTournamentData");
				Assert.Equal(new[] { 165 }, user.activeTournamentsData.Single(room => room.tournamentId == 5).matchesPlayed.Single().scores);
				Assert.Equal(4, ((TournamentLeaderboardListMessage)model("TournamentLeaderboards")).values.Single(board => board.tournamentId == 5).playerGlobalInfo.rank);
			}
		}

		[Fact]
		public void AFlashRoundWithoutMultipliersScoresItsRewardsOnceAndIsSentByBracket()
		{
			Load();
			long now = TimeUtils.Now;
			// Flash bracket 4 (room 9) with its first match paid and a round started.
			var match = new UserTournamentMatchMessage { isPaid = true, scores = new List<int> { 0 }, cardsPlayed = new List<int> { 0 } };
			Push(_store, "UserFlashTournamentData", new UserFlashTournamentDataMessage { bracketId = 4, roomId = 9, tournamentGroupId = 9, endTime = now + 900,
				bracketEndTimes = new List<int> { (int)now - 10, (int)now + 300 }, currentMatchNumber = 1, matchesPlayed = new List<UserTournamentMatchMessage> { match } });
			TournamentId bracket = TournamentManagerFactory.GetManager().LoadTournamentDataByRoomId(9).TournamentId;

			PostGameStateMachineBehaviour.HandleGameResult(Round(), 9, bracket);

			var sent = Queued<CompleteFlashTournamentRoundChangeEventMessage>();
			Assert.Equal(new[] { 4, 1, 1, 75 }, new[] { sent.bracketId, sent.matchNumber, sent.roundNumber, sent.score });
		}
	}
}