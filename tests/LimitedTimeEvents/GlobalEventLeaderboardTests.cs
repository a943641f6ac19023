using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Social;
using Xunit;

namespace Belsavel.Tests.LimitedTimeEvents
{
	public class GlobalEventLeaderboardTests
	{
		const int kMe = 5;

		class Store : IGameContextController
		{
			public readonly Dictionary<string, Action<object>> Setters = new Dictionary<string, Action<object>>();
			public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional) { Setters[key] = setData; }
			public void UnregisterModel(string key, Action<object> setData) { Setters.Remove(key); }
		}

		static GlobalEventLeaderboardUserMessage Row(int userId, long points)
		{
			return new GlobalEventLeaderboardUserMessage { userInfo = new ForeignUserInfoMessage { userId = userId }, points = points };
		}

		static GlobalEventLeaderboard Load(bool skipRanksForTies, params GlobalEventLeaderboardUserMessage[] rows)
		{
			Engine.Reset();
			var store = new Store();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.User);
			GlobalEventLeaderboard.Instance.InitGameContextModel(store, "GlobalEventLeaderboard", CacheDataType.User);
			GlobalEventRewards.Instance.InitGameContextModel(store, "GlobalEventRewards", CacheDataType.User);
			store.Setters["GlobalEventRewards"](new GlobalEventRewardsMessage());
			store.Setters["UserInfo"](new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = kMe } });
			var constants = new SharedConstantsMessage { shouldSkipRanksForTiesInGlobalEventLeaderboard = skipRanksForTies };
			constants.globalEventLeaderboardUserPointDelimiters.AddRange(new[] { 50, 100 });
			store.Setters["AppConstants"](new AppConstantsMessage { sharedConstants = constants });
			store.Setters["GlobalEventLeaderboard"](new GlobalEventLeaderboardMessage { userList = new GlobalEventLeaderboardUserListMessage { values = rows } });
			return GlobalEventLeaderboard.Instance;
		}

		[Fact]
		public void TiedPlayersShareARankTheNextScoreSkipsPastThemAndBarsMarkThePointThresholds()
		{
			var board = Load(true, Row(1, 120), Row(2, 80), Row(3, 80), Row(4, 30));

			board.RankUserList();

			var rows = board.UserList;
			Assert.Equal(new[] { 1, 2, 2, 4, 5 }, rows.Select(r => r.Rank));
			Assert.Equal(kMe, rows[4].LeaderboardUserInfo.UserId);
			Assert.Equal(new[] { 100, 50 }, new[] { rows[0].PointDelimiter, rows[2].PointDelimiter });
			Assert.Equal(new[] { LeaderboardBarType.PointDelimiter, LeaderboardBarType.None, LeaderboardBarType.PointDelimiter, LeaderboardBarType.None, LeaderboardBarType.None }, rows.Select(r => r.BarType));
		}

		[Fact]
		public void WithoutRankSkippingTheNextScoreTakesTheNextRank()
		{
			var board = Load(false, Row(1, 120), Row(2, 80), Row(3, 80), Row(4, 30));

			board.RankUserList();

			Assert.Equal(new[] { 1, 2, 2, 3, 4 }, board.UserList.Select(r => r.Rank));
		}
	}
}
