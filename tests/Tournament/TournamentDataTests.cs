/*
 * Runs tournament and flash-tournament models through a real game context controller as server
 * updates reach them, then checks what each model answers. Each test builds a fresh controller
 * with MakeStore and binds a model to a context key and cache type. Only then does Push send a
 * serialized message under that key. Schedules, flash leaderboards and pending rewards are checked
 * after the push. Some tests then call the model directly to stand for a played round or a
 * collected reward.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// The tournament models as the model loader binds them to the game context, fed by server updates.
	/// </summary>
	public class TournamentDataTests
	{
		/// <summary>
		/// Records every TournamentChangedEvent heard while attached, so a test can count the
		/// events a push raised and read the new tournament ids they carry.
		/// </summary>
		class ChangeListener : IEventListener<TournamentChangedEvent>
		{
			public readonly List<TournamentChangedEvent> heard = new List<TournamentChangedEvent>();

			public void OnEventReceived(TournamentChangedEvent changed)
			{
				heard.Add(changed);
			}

			public void AttachToEvents()
			{
				EventManager.AttachListener<TournamentChangedEvent>(this);
			}

			public void DetachFromEvents()
			{
				EventManager.DetachListener<TournamentChangedEvent>(this);
			}
		}

		static GameContextController MakeStore()
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			// The rewards are shown by the plain reward factory, not the app's one a loader run
			// earlier in the process may have installed.
			Belsavel.Rewards.RewardFactoryManager.SetFactory(null);
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			return store;
		}

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			// Wraps one message as a server context: parallel keys and values arrays of length
			// one, the value wrapped as a SelfDescribingProtobufMessage, then serialized and fed
			// to UpdateFromServer as server bytes.
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static TournamentRoomDataMessage Room(int tournamentId, int groupId, int roomId, long start, long end)
		{
			return new TournamentRoomDataMessage { tournamentId = tournamentId, tournamentGroupId = groupId, roomId = roomId, startTime = start, endTime = end };
		}

		static TournamentRoomDataMap LoadSchedule(GameContextController store, params TournamentRoomDataMessage[] rooms)
		{
			var map = new TournamentRoomDataMap();
			// Bound before the push, so the map is attached to the key when the schedule arrives.
			map.InitGameContextModel(store, "TournamentData", CacheDataType.System);
			var data = new TournamentDataMessage();
			// Only groups 1 and 2 are in the schedule; the second test's room in group 3 is
			// dropped by the map.
			data.tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 1 }, new TournamentGroupDataMessage { tournamentGroupId = 2 } };
			data.tournamentRoomData = rooms;
			Push(store, "TournamentData", data);
			return map;
		}

		[Fact]
		public void AScheduleFromTheServerListsTheActiveTournamentAndTellsTheChange()
		{
			GameContextController store = MakeStore();
			var listener = new ChangeListener();
			listener.AttachToEvents();
			long now = TimeUtils.Now;

			// Tournament 5 runs now in room 7 (started 10 s ago, ends in 600 s). Tournament 6 in
			// room 8 starts only in 600 s, so it is found by room but not active, and group 2 has
			// no valid running tournament.
			TournamentRoomDataMap map = LoadSchedule(store, Room(5, 1, 7, now - 10, now + 600), Room(6, 2, 8, now + 600, now + 1200));
			listener.DetachFromEvents();

			Assert.Equal(5, map.LoadTournamentRoomByRoomId(7).TournamentId.Id);
			Assert.Equal(5, Assert.Single(map.GetActiveTournaments()).TournamentId.Id);
			Assert.Equal(6, map.LoadTournamentRoomByRoomId(8).TournamentId.Id);
			Assert.False(map.LoadTournamentRoomByGroupId(2).TournamentId.IsValid);
			// A single change event comes from the whole push, naming only the active tournament
			// 5.
			Assert.Equal(5, Assert.Single(Assert.Single(listener.heard).NewTournamentIds).Id);
			map.Dispose();
		}

		[Fact]
		public void AnActiveRoomKeepsItsRoomIdOverAnEndedOneAndARoomWithoutItsGroupIsDropped()
		{
			GameContextController store = MakeStore();
			long now = TimeUtils.Now;

			// Room 7 gets two tournaments: 5, running, and 4, which ended 300 s ago. The room
			// resolves to 5, while 4 is still found by its id. Tournament 9 names group 3, which
			// the schedule lacks, so it is not found.
			TournamentRoomDataMap map = LoadSchedule(store, Room(5, 1, 7, now - 10, now + 600), Room(4, 1, 7, now - 900, now - 300), Room(9, 3, 9, now - 10, now + 600));

			Assert.Equal(5, map.LoadTournamentRoomByRoomId(7).TournamentId.Id);
			Assert.Equal(4, map.LoadTournamentRoomByTournamentId(new TournamentId(4)).TournamentId.Id);
			Assert.False(map.LoadTournamentRoomByTournamentId(new TournamentId(9)).TournamentId.IsValid);
			map.Dispose();
		}

		static UserFlashTournamentLeaderboardMessage Row(int userId, int teamId, params int[] scores)
		{
			// Every row is in bracket 3, the bracket the tests query; a row's score is the sum of
			// its scores array.
			return new UserFlashTournamentLeaderboardMessage { userId = userId, bracketId = 3, teamId = teamId, scores = scores };
		}

		static FlashTournamentLeaderboardManager LoadFlashLeaderboard(GameContextController store)
		{
			var manager = new FlashTournamentLeaderboardManager();
			FlashTournamentLeaderboardManagerLocator.SetManager(manager);
			manager.InitGameContextModel(store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
			var data = new FlashTournamentLeaderboardMessage();
			// Team 1 holds users 11 (50) and 12 (90), total 140. Team 2 holds 13 and 14 (70 each)
			// and the player 10 with 20+10 = 30, total 170, so team 2 wins.
			data.leaderboardInfo = new List<UserFlashTournamentLeaderboardMessage> { Row(11, 1, 50), Row(12, 1, 90), Row(13, 2, 70), Row(14, 2, 70) };
			data.userLeaderboardInfo = Row(10, 2, 20, 10);
			Push(store, "UserFlashTournamentLeaderboardData", data);
			return manager;
		}

		[Fact]
		public void AFlashLeaderboardFromTheServerIsRankedPerTeamWithThePlayerInTheirTeam()
		{
			GameContextController store = MakeStore();

			FlashTournamentLeaderboardManager manager = LoadFlashLeaderboard(store);

			IFlashTournamentLeaderboardManager located = FlashTournamentLeaderboardManagerLocator.GetManager();
			Assert.Equal(2, located.GetUserTeamId(3));
			Assert.Equal(1, located.GetOtherTeamId(3));
			var team = located.GetLeaderboardData(3, 2);
			Assert.Equal(new[] { 13, 14, 10 }, new[] { team[0].UserId, team[1].UserId, team[2].UserId });
			// Tied scores share a rank and the next rank skips past them: 70, 70, 30 give ranks 1,
			// 1, 3.
			Assert.Equal(new[] { 1, 1, 3 }, new[] { team[0].Rank, team[1].Rank, team[2].Rank });
			Assert.Equal(170, located.GetTotalScoreForTeam(3, 2));
			Assert.Equal(2, located.GetWinningTeamId(3));
			manager.Dispose();
		}

		[Fact]
		public void APlayedRoundRanksThePlayerLocallyButALowerTotalIsRefused()
		{
			GameContextController store = MakeStore();
			FlashTournamentLeaderboardManager manager = LoadFlashLeaderboard(store);

			// Scores 20+10+60 total 90, above the tied 70s, so the player ranks first and 13 and
			// 14 share rank 2. The next call's total of 5 is below 90 and leaves the player's row
			// at 90.
			manager.UpdatePlayerRank(3, new[] { 20, 10, 60 }, 3);
			manager.UpdatePlayerRank(3, new[] { 5 }, 4);

			var team = manager.GetLeaderboardData(3, 2);
			Assert.Equal(10, team[0].UserId);
			Assert.Equal(90, team[0].Score);
			Assert.Equal(new[] { 1, 2, 2 }, new[] { team[0].Rank, team[1].Rank, team[2].Rank });
			Assert.Equal(90, manager.GetUserLeaderboardData(3).Score);
			manager.Dispose();
		}

		[Fact]
		public void AFlashRoundResultWithNoMatchYetStartsAMatchWithThatRound()
		{
			// Room data made from an empty message has no match yet; AddRoundResult creates match
			// 0 holding the score 50 and CardsPlayed 2.
			var played = new UserFlashTournamentRoomData(new UserFlashTournamentDataMessage());

			played.AddRoundResult(50, 2);

			Assert.Equal(new[] { 50 }, played.MatchData[0].Scores);
			Assert.Equal(new[] { 2 }, played.MatchData[0].CardsPlayed);
		}

		static UserTournamentRewardMessage Reward(int tournamentId, int groupId, int coins)
		{
			// Each reward is an amount of currency 3; an amount of 0, as for tournament 8, leaves
			// nothing to display.
			var reward = new Belsavel.Game.Rewards.AppRewardMessage { currencyReward = new Belsavel.Currency.GameCurrencyAmountGroupMessage(3, coins) };
			return new UserTournamentRewardMessage { tournamentId = tournamentId, tournamentGroupId = groupId, rank = 2, rewards = reward };
		}

		[Fact]
		public void PendingRewardsFromTheServerAreCountedPerGroupAndACollectedOneIsRemoved()
		{
			GameContextController store = MakeStore();
			var map = new UserTournamentRewardMap();
			map.InitGameContextModel(store, "UserTournamentRewardData", CacheDataType.User);
			Push(store, "UserTournamentRewardData", new UserTournamentRewardListMessage { values = new List<UserTournamentRewardMessage> { Reward(5, 1, 40), Reward(6, 1, 10), Reward(8, 2, 0) } });

			IUserTournamentRewardData reward = map.LoadRewardDataByTournamentId(5);
			// Tournaments 5 and 6 are in group 1 and 8 in group 2, so group 1 counts 2. Removing 5
			// leaves 6 and 8 in their pushed order.
			Assert.Equal(2, map.GetNumberOfTournamentRewardsForGroupId(1));
			Assert.Equal("40", Assert.IsType<Belsavel.Rewards.CurrencyReward>(Assert.Single(reward.GetRewardsForDisplay())).Amount.ToString());
			map.RemoveTournamentReward(reward);

			Assert.Equal(2, map.GetNumberOfTournamentRewards());
			Assert.Equal(new[] { 6, 8 }, map.Data.values.ConvertAll(r => r.tournamentId).ToArray());
			Assert.Empty(map.LoadRewardDataByTournamentId(8).GetRewardsForDisplay());
		}

		[Fact]
		public void ARewardIsNotCollectedWhileNoPowerUpCanBeGenerated()
		{
			GameContextController store = MakeStore();
			// With no default power-up handler, CollectRewards returns false and the reward stays
			// counted in the map.
			Belsavel.Game.PowerUps.RandomPowerUpGenerator.DefaultPowerUpHandler = null;
			var map = new UserTournamentRewardMap();
			map.InitGameContextModel(store, "UserTournamentRewardData", CacheDataType.User);
			Push(store, "UserTournamentRewardData", new UserTournamentRewardListMessage { values = new List<UserTournamentRewardMessage> { Reward(5, 1, 40) } });

			Assert.False(map.LoadRewardDataByTournamentId(5).CollectRewards());
			Assert.Equal(1, map.GetNumberOfTournamentRewards());
		}
	}
}
