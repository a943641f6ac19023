/*
 * Checks how the global event leaderboard ranks players and teams, places point-threshold bars and
 * loads from the server. Load resets the engine, wires the user, constants, leaderboard and
 * rewards models to a fresh store, and sends the rows; RankUserList or RankTeamList then orders
 * and ranks what the store holds. The last two tests use a started app and its seed events
 * instead.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Tests.Start;
using Belsavel.Social;
using Xunit;

namespace Belsavel.Tests.LimitedTimeEvents
{
	public class GlobalEventLeaderboardTests
	{
		/// <summary>
		/// The current player's user id, which appears in none of the row lists sent.
		/// </summary>
		const int kMe = 5;

		/// <summary>
		/// Builds a leaderboard row for a user with the given points.
		/// </summary>
		static GlobalEventLeaderboardUserMessage Row(int userId, long points)
		{
			return new GlobalEventLeaderboardUserMessage { userInfo = new ForeignUserInfoMessage { userId = userId }, points = points };
		}

		/// <summary>
		/// Kept from the last Load so a test can send more leaderboard data to the same models.
		/// </summary>
		static GameContextStore _store;

		static GlobalEventLeaderboard Load(bool skipRanksForTies, params GlobalEventLeaderboardUserMessage[] rows)
		{
			// Engine.Reset clears state from earlier tests before the singletons are wired again.
			Engine.Reset();
			var store = _store = new GameContextStore();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.User);
			GlobalEventLeaderboard.Instance.InitGameContextModel(store, "GlobalEventLeaderboard", CacheDataType.User);
			GlobalEventRewards.Instance.InitGameContextModel(store, "GlobalEventRewards", CacheDataType.User);
			store.Send("GlobalEventRewards", new GlobalEventRewardsMessage());
			// Rewards are sent empty, and the user info makes kMe the current player.
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = kMe } });
			var constants = new SharedConstantsMessage { shouldSkipRanksForTiesInGlobalEventLeaderboard = skipRanksForTies };
			// Thresholds of 50 and 100 points decide where the bars go.
			constants.globalEventLeaderboardUserPointDelimiters.AddRange(new[] { 50, 100 });
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = constants });
			store.Send("GlobalEventLeaderboard", new GlobalEventLeaderboardMessage { userList = new GlobalEventLeaderboardUserListMessage { values = rows } });
			return GlobalEventLeaderboard.Instance;
		}

		[Fact]
		public void TiedPlayersShareARankTheNextScoreSkipsPastThemAndBarsMarkThePointThresholds()
		{
			// Four rows at 120, 80, 80 and 30, with rank skipping on.
			var board = Load(true, Row(1, 120), Row(2, 80), Row(3, 80), Row(4, 30));

			board.RankUserList();

			var rows = board.UserList;
			// The tie at 80 shares rank 2 and the 30 skips to rank 4; the current player, sent in
			// no row, is appended last with rank 5.
			Assert.Equal(new[] { 1, 2, 2, 4, 5 }, rows.Select(r => r.Rank));
			Assert.Equal(kMe, rows[4].LeaderboardUserInfo.UserId);
			// A bar falls on the last row still at or above each threshold: 120 is the last row at
			// 100 or more, and the second 80 is the last at 50 or more.
			Assert.Equal(new[] { 100, 50 }, new[] { rows[0].PointDelimiter, rows[2].PointDelimiter });
			Assert.Equal(new[] { LeaderboardBarType.PointDelimiter, LeaderboardBarType.None, LeaderboardBarType.PointDelimiter, LeaderboardBarType.None, LeaderboardBarType.None }, rows.Select(r => r.BarType));
		}

		[Fact]
		public void WithoutRankSkippingTheNextScoreTakesTheNextRank()
		{
			var board = Load(false, Row(1, 120), Row(2, 80), Row(3, 80), Row(4, 30));

			board.RankUserList();

			// Without skipping, ranks run 1, 2, 2, 3, and the appended current player gets 4.
			Assert.Equal(new[] { 1, 2, 2, 3, 4 }, board.UserList.Select(r => r.Rank));
		}

		[Fact]
		public void TeamsAreOrderedByPointsAndRankedLikePlayers()
		{
			// No player rows are sent; the store is kept so the team list can be sent next.
			var board = Load(true);
			var teams = new GlobalEventLeaderboardTeamListMessage();
			teams.values = new[]
			{
				new GlobalEventLeaderboardTeamMessage { teamId = 1, points = 80 },
				new GlobalEventLeaderboardTeamMessage { teamId = 2, points = 120 },
				new GlobalEventLeaderboardTeamMessage { teamId = 3, points = 80 },
				new GlobalEventLeaderboardTeamMessage { teamId = 4, points = 10 }
			};
			_store.Send("GlobalEventLeaderboard", new GlobalEventLeaderboardMessage { teamList = teams });

			board.RankTeamList();

			// Teams are sorted by points, highest first: team 2 with 120 leads and team 4 with 10
			// is last, with the two 80s between. Ranks 1, 2, 2, 4 follow the skipping rule Load
			// turned on.
			Assert.Equal(new[] { 2, 4 }, new[] { board.TeamList[0].TeamId, board.TeamList[3].TeamId });
			Assert.Equal(new[] { 1, 2, 2, 4 }, board.TeamList.Select(t => t.Rank));
		}

		[Fact]
		public void FromTheStartTheWeeksEventIsTheGlobalEventAndItsLeaderboardComesFromTheServer()
		{
			using (var app = new StartedApp())
			{
				// The started app's seed data makes event 5 current.
				Assert.Equal(5, GlobalEventManager.Instance.GetCurrentGlobalEventId());

				GlobalEventManager.Instance.ShowGlobalEventDialog();

				// Opening the dialog asks the server for the leaderboard, and up to 60 frames are
				// allowed for the logged answer.
				Assert.True(app.FramesUntil(() => app.Lines.Contains("[server] GlobalEventGetLeaderboard answered: GlobalEventLeaderboard, GlobalEventProgress"), 60));
				GlobalEventLeaderboard.Instance.RankUserList();
				// After ranking, Rival comes before Player, and Player has 10 points.
				Assert.Equal(new[] { "Rival", "Player" }, GlobalEventLeaderboard.Instance.UserList.Select(r => r.LeaderboardUserInfo.Message().name));
				Assert.Equal(10, GlobalEventLeaderboard.Instance.UserList[1].Points);
			}
		}

		[Fact]
		public void FromTheStartThePuzzleEventIsKingOfTheHillWithTheSeedsBracketAndTheServerSendsItsLeaderboard()
		{
			using (var app = new StartedApp())
			{
				// Seed data puts the player in bracket 1, not as king.
				Assert.Equal(1, KingOfTheHillEventManager.Instance.GetCurrentBracket().Id);
				Assert.False(KingOfTheHillEventManager.Instance.IsCurrentKing());

				var loaded = new LeaderboardLoad();
				// Waits up to 60 frames for the delegate to report success, then checks the logged
				// server answer.
				KingOfTheHillEventManager.Instance.LoadLeaderboard(loaded, true);

				// The manager knows the answer by the API's name for the request.
				Assert.True(app.FramesUntil(() => loaded.Success, 60));
				Assert.Contains("[server] KingOfTheHillGetPotentialBracket answered: KingOfTheHillEventProgress, KingOfTheHillBracketList, KingOfTheHillLeaderboard", app.Lines);
			}
		}

		/// <summary>
		/// Records whether the leaderboard load succeeded; newData is not kept.
		/// </summary>
		class LeaderboardLoad : IKingOfTheHillLoadLeaderboardDelegate
		{
			public bool Success;

			public void LoadedLeaderboard(bool success, bool newData)
			{
				Success = success;
			}
		}
	}
}
