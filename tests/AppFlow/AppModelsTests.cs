/*
 * Checks that data the server puts in the game context reaches the game's models. Store builds a
 * fresh GameContextController, and Send wraps one message under one key and passes the serialized
 * form to UpdateFromServer. A model is bound to the store before its message is sent, so the
 * update reaches it. The cases cover shared constants, spending and gaining currency, the card cap
 * schedule, and display values that a reward holds back.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Rewards;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.AppFlow
{
	public class AppModelsTests
	{
		/// <summary>
		/// Resets the Engine and calls ProtobufInit.Initialize before Init, so every test starts
		/// from an empty store and messages can be serialized.
		/// </summary>
		static GameContextController Store()
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			return store;
		}

		/// <summary>
		/// Wraps one message under one key in a GameContextMessage, so each call updates exactly
		/// that key.
		/// </summary>
		static void Send(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		/// <summary>
		/// The manager is bound before the list is sent, so it starts holding only the given amount
		/// of currencyId.
		/// </summary>
		static CurrencyManager Currencies(GameContextController store, int currencyId, long amount)
		{
			var manager = new CurrencyManager();
			manager.InitGameContextModel(store);
			var list = new UserGameCurrencyListMessage();
			list.values = new[] { new GameCurrencyAmountMessage(currencyId, amount) };
			Send(store, "UserGameCurrencyList", list);
			return manager;
		}

		[Fact]
		public void TheServersSharedConstantsReachTheGameThroughTheTypeModel()
		{
			GameContextController store = Store();
			// LoadModels has to run before the AppConstants message, or SharedConstants.Instance
			// would not hold the values read below.
			new GameContextModelLoaderCore().LoadModels(store);
			var shared = new SharedConstantsMessage { favorCurrencyId = 7, cashCurrencyId = 5, helpUrl = "help" };
			// replayEventPromotions is keyed (3 maps to 4) and the delimiters form a list, and
			// both must come through.
			shared.replayEventPromotions[3] = 4;
			shared.kingOfTheHillLeaderboardPointDelimiters.Add(10);
			Send(store, "AppConstants", new AppConstantsMessage { sharedConstants = shared });

			Assert.Equal(7, SharedConstants.Instance.FavorCurrencyId);
			Assert.Equal(5, SharedConstants.Instance.CashCurrencyId);
			Assert.Equal("help", SharedConstants.Instance.HelpUrl);
			Assert.Equal(4, SharedConstants.Instance.ReplayEventPromotions[3]);
			Assert.Equal(new[] { 10 }, SharedConstants.Instance.KingOfTheHillLeaderboardPointDelimiters);
		}

		[Fact]
		public void ThePlayersCurrencyFromTheContextIsSpentOnlyWhenEnoughIsLeft()
		{
			CurrencyManager currencies = Currencies(Store(), 3, 100);
			var changed = new List<int>();
			currencies.OnUserCurrencyChanged += ids => changed.AddRange(ids);

			// The first spend goes from 100 to 70. The second asks for 80 while only 70 is left,
			// so it fails and the amount stays 70.
			Assert.True(currencies.SpendAllCurrency(new GameCurrencyCost(3, 30)));
			Assert.False(currencies.SpendAllCurrency(new GameCurrencyCost(3, 80)));

			Assert.Equal(70, currencies.GetUserCurrency(3).Amount);
			// The event fires only once, for the successful spend. The failed spend raises
			// nothing.
			Assert.Equal(new[] { 3 }, changed);
		}

		[Fact]
		public void AGainIsAddedAndACurrencyNeverHeldReadsAsZero()
		{
			CurrencyManager currencies = Currencies(Store(), 3, 100);

			// The gain adds 5 to the 100 already held, giving 105.
			Assert.True(currencies.GainCurrency(new GameCurrencyReward(3, 5)));

			Assert.Equal(105, currencies.GetUserCurrency(3).Amount);
			// Currency 8 was never sent, and it reads as 0 rather than failing.
			Assert.Equal(0, currencies.GetUserCurrency(8).Amount);
		}

		[Fact]
		public void TheCardCapIsTheCapOfTheHighestListedLevelAtOrBelowThePlayers()
		{
			GameContextController store = Store();
			CardCapSchedule.Instance.InitGameContextModel(store, "CardCapSchedule", CacheDataType.System);
			var schedule = new CardCapScheduleMessage();
			schedule.cardCapSchedule = new IntToIntDictionaryMessage();
			schedule.cardCapSchedule.data[1] = 2;
			schedule.cardCapSchedule.data[5] = 4;
			Send(store, "CardCapSchedule", schedule);

			// With the schedule {1: 2, 5: 4}, level 3 uses the entry for level 1 and gets 2, and
			// level 7 uses the entry for level 5 and gets 4.
			Assert.Equal(2, CardCapSchedule.Instance.GetCardCap(3));
			Assert.Equal(4, CardCapSchedule.Instance.GetCardCap(7));
			// Level 0 has no listed level at or below it, and the cap comes back as 1.
			Assert.Equal(1, CardCapSchedule.Instance.GetCardCap(0));
		}

		[Fact]
		public void ARewardHeldBackFromTheDisplayShowsTheAmountWithoutItUntilItIsGivenBack()
		{
			GameContextController store = Store();
			CurrencyManager currencies = Currencies(store, 0, 100);
			var definitions = new GameCurrencyListMessage();
			// A single default currency definition is sent so that registering display values for
			// all available currencies finds something to register.
			definitions.values = new[] { new GameCurrencyMessage() };
			Send(store, "GameCurrencyList", definitions);
			// The factory has to hold this manager before registration, so the display values read
			// its amount of 100.
			CurrencyManagerFactory.SetCurrencyManager(currencies);
			DisplayValueRegistryExtensions.RegisterDisplayValueForAllAvailableCurrencies();
			IReward reward = new CurrencyReward(0, 40);
			IDisplayValue<long> shown = DisplayValueRegistry.GetIDisplayValue<long>(reward.DisplayValueKey());

			// While the reward of 40 is held back, the shown value is 100 - 40 = 60. After it is
			// given back, the shown value is 100 again, and the actual value is 100 throughout.
			reward.RemoveFromDisplayValue();
			long heldBack = shown.GetDisplayValue();
			reward.AddToDisplayValue();

			Assert.Equal(60, heldBack);
			Assert.Equal(100, shown.GetDisplayValue());
			Assert.Equal(100, shown.GetActualValue());
		}
	}
}
