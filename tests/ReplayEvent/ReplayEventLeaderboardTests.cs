/*
 * Loads a replay-event leaderboard message into ReplayEventProgressLeaderboard through a
 * GameContextStore, then ranks it. The store also carries the player's id and one league's
 * promotion and demotion entries in the shared constants. The player's row takes the progress
 * cached in ReplayEventManager for the current event instead of the message's value. Equal
 * progress shares a rank, and the friend list gains the player's row only when there are friends.
 * The last test reads the board a started app loads from its seed data.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.ReplayEvent;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.ReplayEvent
{
	public class ReplayEventLeaderboardTests
	{
		/// <summary>
		/// An empty event, enough to serve as the current event and as the key the player's
		/// progress is cached under.
		/// </summary>
		class Epoch : IReplayEvent { }

		const int kMe = 5;

		static ReplayEventLeaderboardUserMessage Row(int userId, int progress, int league = 2)
		{
			return new ReplayEventLeaderboardUserMessage { userId = userId, progress = progress, league = league };
		}

		static ReplayEventLeaderboardUserListMessage List(params ReplayEventLeaderboardUserMessage[] rows)
		{
			return new ReplayEventLeaderboardUserListMessage { values = rows };
		}

		/// <summary>
		/// Resets the engine and rebuilds the store on each call, so every Load sends its own
		/// message. League 2, the default in Row, gets promotion entry 3 and demotion entry 4.
		/// </summary>
		static ReplayEventProgressLeaderboard Load(ReplayEventProgressLeaderboardMessage message, long myCachedProgress)
		{
			Engine.Reset();
			var store = new GameContextStore();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.User);
			ReplayEventProgressLeaderboard.Instance.InitGameContextModel(store, "ReplayEventProgressLeaderboard", CacheDataType.User);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = kMe } });
			var constants = new SharedConstantsMessage();
			constants.replayEventPromotions[2] = 3;
			constants.replayEventDemotions[2] = 4;
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = constants });
			store.Send("ReplayEventProgressLeaderboard", message);
			var epoch = new Epoch();
			ReplayEventManager.Instance.CurrentReplayEvent = epoch;
			// The cached progress stands in for the player's 0 from the message when the lists are
			// ranked.
			ReplayEventManager.Instance.CacheReplayEventProgress(epoch, myCachedProgress);
			return ReplayEventProgressLeaderboard.Instance;
		}

		[Fact]
		public void TheLeagueBoardRanksByProgressWithThePlayersCachedScoreAndMarksTheZones()
		{
			var board = Load(new ReplayEventProgressLeaderboardMessage
			{
				bucketedList = List(Row(1, 50), Row(2, 10), Row(kMe, 0), Row(3, 30), Row(4, 30), Row(6, 5))
			}, 40);

			board.RankAllLists();

			var rows = board.BucketedList;
			// With the cached 40 the player sits second, behind 50. Users 3 and 4 tie at 30 in
			// rows 2 and 3, so only rows 0, 1, 4 and 5 have a fixed order.
			Assert.Equal(new[] { 1, kMe, 2, 6 }, new[] { rows[0], rows[1], rows[4], rows[5] }.Select(r => r.userMessage.userId));
			// The tied rows share rank 3, and the next row takes 4 rather than 5.
			Assert.Equal(new[] { 1, 2, 3, 3, 4, 5 }, rows.ConvertAll(r => r.rank).ToArray());
			// rows[1] carries the promotion bar and rows[4] the demotion bar; every other row has
			// none.
			Assert.Equal(LeaderboardBarType.Promotion, rows[1].barType);
			Assert.Equal(LeaderboardBarType.Demotion, rows[4].barType);
			Assert.Equal(new[] { LeaderboardBarType.None, LeaderboardBarType.None, LeaderboardBarType.None, LeaderboardBarType.None }, new[] { rows[0].barType, rows[2].barType, rows[3].barType, rows[5].barType });
		}

		[Fact]
		public void TheFriendBoardAddsThePlayersLatestRowOnlyWhenItHasFriends()
		{
			var board = Load(new ReplayEventProgressLeaderboardMessage
			{
				friendsList = List(Row(1, 20), Row(2, 20)),
				bucketedList = List(Row(kMe, 0))
			}, 25);

			board.RankAllLists();

			// The player's row joins the friend list with the cached 25, ahead of both friends.
			// The friends' order is left open, hence the sort.
			Assert.Equal(new[] { kMe, 1, 2 }, board.FriendList.Select(r => r.userMessage.userId).OrderBy(id => id == kMe ? 0 : id));
			Assert.Equal(kMe, board.FriendList[0].userMessage.userId);
			// Both friends sit at 20 and share rank 2.
			Assert.Equal(new[] { 1, 2, 2 }, board.FriendList.ConvertAll(r => r.rank).ToArray());

			// Without a friends list no player row is added, even though the player is in the
			// league list.
			board = Load(new ReplayEventProgressLeaderboardMessage { bucketedList = List(Row(kMe, 0)) }, 25);
			board.RankAllLists();

			Assert.Empty(board.FriendList);
		}

		[Fact]
		public void FromTheStartTheLeagueBoardHoldsTheSeedsRows()
		{
			using (new StartedApp())
			{
				ReplayEventProgressLeaderboard.Instance.RankAllLists();

				// The test does not fix the order of the seeded rows, so the ids are sorted before
				// comparing.
				Assert.Equal(new[] { 1001, 2001 }, ReplayEventProgressLeaderboard.Instance.BucketedList.Select(r => r.userMessage.userId).OrderBy(id => id));
				Assert.Equal(30, ReplayEventProgressLeaderboard.Instance.BucketedList.Single(r => r.userMessage.userId == 2001).userMessage.progress);
			}
		}
	}
}
