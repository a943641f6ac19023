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
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Collecting pending tournament rewards through the manager the model loader registers, with
	/// the power-ups, the player's items and coins joined as the loader joins them.
	/// </summary>
	public class TournamentRewardTests : IDisposable
	{
		const int kCoins = 3;

		readonly IPowerUpHandler _handler = RandomPowerUpGenerator.DefaultPowerUpHandler;
		readonly IRewardFactory _factory = RewardFactoryManager.GetFactory();
		readonly List<IDisposable> _models = new List<IDisposable>();
		ChangeEventController _events;
		CurrencyManager _wallet;
		UserFlashTournamentRewardMap _flashRewards;

		public void Dispose()
		{
			_models.ForEach(model => model.Dispose());
			RandomPowerUpGenerator.DefaultPowerUpHandler = _handler;
			RewardFactoryManager.SetFactory(_factory);
			TournamentManagerFactory.Reset();
		}

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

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
			_events = StartHelpers.StartControllers(1);
			GameContextController store = _events.gameContext;
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			AppUserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			Push(store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			Singleton<AppUserItemManager>.Instance.InitGameContextModel(store);
			_wallet = new CurrencyManager();
			_wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			Push(store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } });
			Singleton<PowerUpManager>.Instance.InitGameContextModel(store);
			RandomPowerUpGenerator.DefaultPowerUpHandler = Singleton<PowerUpManager>.Instance;
			Push(store, "PowerUps", new PowerUpListMessage { values = new[]
			{
				new PowerUpMessage { powerUpId = 1, itemId = 101, purchaseWeight = 1 },
				new PowerUpMessage { powerUpId = 2, itemId = 102, purchaseWeight = 1 },
			} });
			RewardFactoryManager.SetFactory(new AppRewardFactory(new RewardFactory()));

			var schedule = new TournamentRoomDataMap();
			schedule.InitGameContextModel(store, "TournamentData", CacheDataType.System);
			var users = new UserTournamentRoomMap();
			users.InitGameContextModel(store, "UserTournamentData", CacheDataType.User);
			var rewards = new UserTournamentRewardMap();
			rewards.InitGameContextModel(store, "UserTournamentRewardData", CacheDataType.User);
			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(store, "UserFlashTournamentData", CacheDataType.User);
			var flashRewards = _flashRewards = new UserFlashTournamentRewardMap();
			flashRewards.InitGameContextModel(store, "UserFlashTournamentRewardData", CacheDataType.User);
			_models.AddRange(new IDisposable[] { _wallet, schedule, users, rewards, bracket, flashRewards });
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(schedule, users, rewards));
			TournamentManagerFactory.SetManager(new FlashTournamentManager(bracket, flashRewards, null));

			Push(store, "UserTournamentRewardData", new UserTournamentRewardListMessage { values = new List<UserTournamentRewardMessage>
			{
				new UserTournamentRewardMessage { tournamentId = 5, tournamentGroupId = 1, rank = 2, rewards = Reward(40, 3) },
			} });
			Push(store, "UserFlashTournamentRewardData", new UserFlashTournamentRewardListMessage { values = new List<UserFlashTournamentRewardMessage>
			{
				new UserFlashTournamentRewardMessage { bracketId = 4, rank = 1, teamRewards = Reward(10, 1), individualRewards = Reward(5, 2) },
			} });
			return TournamentManagerFactory.GetManager();
		}

		[Fact]
		public void CollectingARegularRewardAppliesItsCoinsAndRolledPowerUpsTellsTheServerAndDropsIt()
		{
			ITournamentManager manager = Load();
			int powerUpsBefore = PowerUpManager.Instance.GetTotalUserPowerUpAmount();
			bool pendingBefore = manager.HasTournamentRewardsForGroupId(1);

			manager.CollectTournamentRewards(new TournamentId(5));

			Assert.True(pendingBefore);
			Assert.False(manager.HasTournamentRewards());
			Assert.Equal(140, _wallet.GetUserCurrency(kCoins).Amount);
			Assert.Equal(3, PowerUpManager.Instance.GetTotalUserPowerUpAmount() - powerUpsBefore);
			var collected = _events.ChangeEvents.ToArray().OfType<CollectTournamentRewardChangeEventMessage>().Single();
			Assert.Equal(5, collected.tournamentId);
			Assert.Equal(3, collected.powerUpsRewarded.data.Values.Sum());
			Assert.Equal(40, collected.currencyRewarded.currencyAmounts[0].amount);
		}

		[Fact]
		public void CollectingAFlashBracketRewardAppliesTeamAndIndividualPrizesTogether()
		{
			ITournamentManager manager = Load();
			int powerUpsBefore = PowerUpManager.Instance.GetTotalUserPowerUpAmount();

			manager.CollectTournamentRewards(new TournamentId(null, 4));

			Assert.Equal(115, _wallet.GetUserCurrency(kCoins).Amount);
			Assert.Equal(3, PowerUpManager.Instance.GetTotalUserPowerUpAmount() - powerUpsBefore);
			var collected = _events.ChangeEvents.ToArray().OfType<CollectFlashTournamentRewardChangeEventMessage>().Single();
			Assert.Equal(4, collected.bracketId);
			Assert.Equal(15, collected.currencyRewarded.currencyAmounts[0].amount);
			Assert.Equal(0, _flashRewards.GetNumberOfTournamentRewards());
		}
	}
}
