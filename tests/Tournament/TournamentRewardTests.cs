/*
 * Collects tournament and flash rewards and checks every place each reward lands. The first test
 * starts the whole app, opens the hub of room 7 and collects the pending reward there. It then
 * flushes the queued change event to the test server and reads a fresh login to see the server's
 * side. The second test builds the models through Load, enters the flash reward state directly and
 * collects from its view. Both compare coins and power-up totals before and after, then inspect
 * the change event that was queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Collecting pending tournament rewards through the manager the model loader registers, with
	/// the power-ups, the player's items and coins joined as the loader joins them.
	/// </summary>
	public class TournamentRewardTests : TournamentApp
	{
		/// <summary>
		/// Load replaces both of these process-wide statics. Their values are captured at
		/// construction and put back in Dispose, so later tests don't roll power-ups or build
		/// rewards through this class's setup.
		/// </summary>
		readonly IPowerUpHandler _handler = RandomPowerUpGenerator.DefaultPowerUpHandler;
		readonly IRewardFactory _factory = RewardFactoryManager.GetFactory();

		public override void Dispose()
		{
			base.Dispose();
			RandomPowerUpGenerator.DefaultPowerUpHandler = _handler;
			RewardFactoryManager.SetFactory(_factory);
		}

		/// <summary>
		/// Builds a reward whose currency part is the given amount of kCoins and whose power-up
		/// part is only a count, not a list of power-up ids.
		/// </summary>
		static AppRewardMessage Reward(long coins, int powerUps)
		{
			return new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, coins), powerUpRewardQuantity = powerUps };
		}

		/// <summary>
		/// Two power-ups, 100 coins, a pending reward for tournament 5 (40 coins and 3 power-ups) and
		/// one for flash bracket 4 (team: 10 coins and 1 power-up; individual: 5 coins and 2).
		/// </summary>
		ITournamentManager Load()
		{
			LoadTournament(100);
			AppUserInfo.Instance.InitGameContextModel(_store, "UserInfo", CacheDataType.User);
			Push(_store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			Singleton<AppUserItemManager>.Instance.InitGameContextModel(_store);
			Singleton<PowerUpManager>.Instance.InitGameContextModel(_store);
			// Power-up rewards go to the default handler, so pointing it at PowerUpManager makes
			// them show up in GetTotalUserPowerUpAmount.
			RandomPowerUpGenerator.DefaultPowerUpHandler = Singleton<PowerUpManager>.Instance;
			Push(_store, "PowerUps", new PowerUpListMessage { values = new[]
			{
				new PowerUpMessage { powerUpId = 1, itemId = 101, purchaseWeight = 1 },
				new PowerUpMessage { powerUpId = 2, itemId = 102, purchaseWeight = 1 },
			} });
			RewardFactoryManager.SetFactory(new AppRewardFactory(new RewardFactory()));

			Push(_store, "UserTournamentRewardData", new UserTournamentRewardListMessage { values = new List<UserTournamentRewardMessage>
			{
				new UserTournamentRewardMessage { tournamentId = 5, tournamentGroupId = 1, rank = 2, rewards = Reward(40, 3) },
			} });
			Push(_store, "UserFlashTournamentRewardData", new UserFlashTournamentRewardListMessage { values = new List<UserFlashTournamentRewardMessage>
			{
				new UserFlashTournamentRewardMessage { bracketId = 4, rank = 1, teamRewards = Reward(10, 1), individualRewards = Reward(5, 2) },
			} });
			return TournamentManagerFactory.GetManager();
		}

		[Fact]
		public void FromTheStartTheHubShowsTheSeedsRewardWhoseCollectAppliesItsCoinsAndRolledPowerUpsAndDropsIt()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				const int cash = 1; // the seed's cash currency, in which the reward is set
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				ITournamentManager manager = TournamentManagerFactory.GetManager();
				// This is read before the hub opens, because collecting clears it; it is checked
				// only after the collect.
				bool pendingBefore = manager.HasTournamentRewardsForGroupId(1);

				// The hub presents the group's pending reward (the seed's: rank 2, 300 coins, 2 power-ups).
				app.EnterTournamentRoom(7);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentRewardView>() != null));
				long coins = wallet.GetUserCurrency(cash).Amount;
				int powerUps = PowerUpManager.Instance.GetTotalUserPowerUpAmount();
				// What the server's next login would send.
				Func<string, object> served = key =>
				{
					// Each call asks the test server for a fresh Login answer with an empty
					// request body and looks the key up in the context's parallel keys and values
					// arrays. An absent key gives index -1, and the array access then throws.
					var context = ProtobufMessage.Deserialize<GameContextMessage>(app.Server.Answer("Login", new byte[0]).gameContext);
					return context.values[Array.IndexOf(context.keys, key)].GetContainedMessage();
				};
				Func<long> servedCoins = () => ((UserGameCurrencyListMessage)served("UserGameCurrencyList")).values.First(amount => amount.currencyId == cash).amount;
				// Taken before collecting, so the server-side total can be compared after the
				// flush.
				long coinsServed = servedCoins();
				var view = UnityEngine.Object.FindObjectOfType<TournamentRewardView>();
				Assert.Equal("2", view.transform.Find("Rank").GetComponent<FontController>().text);
				app.Press("TournamentRewardDialog/Collect");

				Assert.False(view.gameObject.activeInHierarchy);
				Assert.True(pendingBefore);
				Assert.False(manager.HasTournamentRewards());
				Assert.Equal(coins + 300, wallet.GetUserCurrency(cash).Amount);
				// Two power-ups are granted, matching the reward's count, whichever ids were
				// rolled.
				Assert.Equal(2, PowerUpManager.Instance.GetTotalUserPowerUpAmount() - powerUps);
				var collected = Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<CollectTournamentRewardChangeEventMessage>());
				// The event names tournament 4, and its powerUpsRewarded map sums to 2, the same
				// count that was applied locally.
				Assert.Equal(new[] { 4, 2 }, new[] { collected.tournamentId, collected.powerUpsRewarded.data.Values.Sum() });
				// Sent (as the change-event timer sends), the server applies it: the next login offers it no more, and holds its coins.
				ChangeEventController.Instance.FlushChangeEvents();
				// Frames run until the server's change-event log has an entry ending in the
				// message type, since the flush does not arrive within the same call.
				Assert.True(app.FramesUntil(() => app.Server.ChangeEvents.Any(line => line.EndsWith("CollectTournamentRewardChangeEventMessage"))));
				Assert.Null(((UserTournamentRewardListMessage)served("UserTournamentRewardData")).values);
				// 300 more coins in the next login shows the server applied the same amount as the
				// client.
				Assert.Equal(coinsServed + 300, servedCoins());
				ApplicationController.Instance.GoToLobby();
				app.Frames(10);
			}
		}

		[Fact]
		public void TheFlashRewardStateShowsTheBracketRewardWhoseCollectAppliesTeamAndIndividualPrizesTogether()
		{
			Load();
			int powerUpsBefore = PowerUpManager.Instance.GetTotalUserPowerUpAmount();

			// As an Animator state carrying the behaviour presents the pending flash rewards on entry.
			new ShowFlashTournamentRewardStateMachineBehaviour().OnStateEnter(null, default(AnimatorStateInfo), 0);
			// Two frames let the view appear before its labels are read.
			Engine.Run(2);
			var view = UnityEngine.Object.FindObjectOfType<FlashTournamentRewardView>();
			string rank = view.transform.Find("Rank").GetComponent<FontController>().text;
			// The individual prize is the one shown under LoseRewards.
			string[] prizes = { view.transform.Find("TeamRewards/Prize1/Amount").GetComponent<FontController>().text, view.transform.Find("LoseRewards/Prize1/Amount").GetComponent<FontController>().text };
			view.OnCollectPressed();
			Engine.Run(2);

			Assert.Equal("1st", rank);
			Assert.Equal(new[] { "10", "5" }, prizes);
			Assert.False(view.gameObject.activeInHierarchy);
			// 100 starting coins plus 10 team and 5 individual coins give 115.
			Assert.Equal(115, _wallet.GetUserCurrency(kCoins).Amount);
			// 1 team power-up plus 2 individual power-ups.
			Assert.Equal(3, PowerUpManager.Instance.GetTotalUserPowerUpAmount() - powerUpsBefore);
			var collected = Queued<CollectFlashTournamentRewardChangeEventMessage>();
			Assert.Equal(4, collected.bracketId);
			// Both prizes are reported as one currency amount: 10 + 5 = 15.
			Assert.Equal(15, collected.currencyRewarded.currencyAmounts[0].amount);
			Assert.Equal(0, _flashRewards.GetNumberOfTournamentRewards());
		}
	}
}
