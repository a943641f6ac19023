/*
 * A finished game is settled by calling PostGameStateMachineBehaviour.HandleGameResult directly.
 * StartPlayer starts the controllers, feeds user info, constants and achievements into a
 * GameContextStore, and installs an empty wallet. The regular-game test then checks the one
 * CompleteBingoGameChangeEventMessage queued on the ChangeEventController, the player's new
 * experience and cash, and the bingo rank records. A second test checks that CombineRewards merges
 * experience only with experience.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// A finished game as the post-game state settles it: the result goes to the server as a change
	/// event, the player's records grow, and the rewards reach the player.
	/// </summary>
	public class PostGameSettlementTests
	{
		const int kCash = 1;

		static ChangeEventController StartPlayer(long experience)
		{
			ChangeEventController controller = StartHelpers.StartControllers(1);
			var store = new GameContextStore();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			// SharedConstants is registered under the "AppConstants" key and is fed the whole
			// AppConstantsMessage. That message carries the cash currency id 1 the cash reward
			// pays into.
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.User);
			BingoUserAchievements.Instance.InitGameContextModel(store, "BingoUserAchievements", CacheDataType.User);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { experience = experience } });
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { cashCurrencyId = kCash } });
			store.Send("BingoUserAchievements", new BingoUserAchievementsMessage());
			CurrencyManagerFactory.SetCurrencyManager(new CurrencyManager());
			return controller;
		}

		[Fact]
		public void RegularGameIsReportedRecordedAndPaid()
		{
			ChangeEventController controller = StartPlayer(10);
			var result = new BingoGameResult();
			result.cardsPlayed = 2;
			result.numberOfDaubs = 9;
			result.numberOfCardsBingoed = 1;
			result.numberOfBingos = 1;
			result.bingoWinCalledNumbers.Add(2);
			result.rewards.Add(new ExperienceReward(30));
			result.rewards.Add(new CurrencyReward(kCash, 100));

			// A tournament id built from null marks this as a regular, non-tournament game in room
			// 7.
			PostGameStateMachineBehaviour.HandleGameResult(result, 7, new TournamentId(null));

			// Assert.Single requires that exactly one change event of this type was queued.
			var sent = Assert.Single(controller.ChangeEvents.ToArray().OfType<CompleteBingoGameChangeEventMessage>());
			Assert.Equal(7, sent.roomId);
			Assert.Equal(30, sent.rewardedExperience);
			Assert.Equal(9, sent.userDaubs);
			Assert.Equal(new[] { 2 }, sent.bingoWinRankList);
			// The starting 10 experience plus the 30 rewarded gives 40.
			Assert.Equal(40, UserInfo.Instance.Experience);
			Assert.Equal(100, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCash).Amount);
			// A bingo won on called number 2 counts as at least rank 3 but not as at least rank 1.
			Assert.Equal(1, BingoUserAchievements.Instance.GetBingosAtLeastAtRank(3));
			Assert.Equal(0, BingoUserAchievements.Instance.GetBingosAtLeastAtRank(1));
		}

		[Fact]
		public void ExperienceMergesOnlyWithExperience()
		{
			var rewards = new List<IReward> { new ExperienceReward(5), new CurrencyReward(kCash, 10), new ExperienceReward(7) };

			// Experience 5 and 7 merge into one reward of 12. The currency reward stays separate,
			// which leaves two rewards.
			List<IReward> combined = rewards.CombineRewards();

			Assert.Equal(2, combined.Count);
			Assert.Equal(12, combined.OfType<ExperienceReward>().Single().Count());
		}
	}
}
