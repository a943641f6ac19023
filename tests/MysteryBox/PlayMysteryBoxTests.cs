/*
 * Exercises MysteryBoxManager as a Scratcher against in-memory stubs. Player supplies the level
 * and the favor currency id, and Wallet keeps balances in a dictionary. Server records the change
 * events each play sends, and NoPowerUps gives the power-up generator nothing to hand out.
 * Scratcher wires these up, registers the manager on a fresh GameContextStore under
 * "ScratcherData" and then sends the box data, so the manager's state comes from that message.
 * Tests call PlayMysteryBox and check the result, balances, play counters and sent events for
 * trial, periodic and paid plays, unaffordable or wrongly scripted plays, and level gating.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game.MysteryBox;
using Belsavel.Game.MysteryBox.ChangeEvents;
using Belsavel.Game.PowerUps;
using Xunit;

namespace Belsavel.Tests.MysteryBox
{
	public class PlayMysteryBoxTests
	{
		/// <summary>
		/// Cash pays for each play and is what the payouts give; kFavor is only reported as the
		/// favor currency id.
		/// </summary>
		const int kCash = 1;
		const int kFavor = 2;

		/// <summary>
		/// One object serves as both user info and shared constants; only Level varies, and it is
		/// set to 5 by the field below.
		/// </summary>
		class Player : IUserInfoDataSource, ISharedConstantsDataSource
		{
			public int Id { get { return 9; } }
			public string MobId { get { return "mob"; } }
			public int Level { get; set; }
			public bool IsPayer { get { return false; } }
			public int FavorCurrencyId { get { return kFavor; } }
		}

		class Wallet : ICurrencyManager
		{
			public readonly Dictionary<int, long> Balances = new Dictionary<int, long>();
			/// <summary>
			/// A currency that was never set reads as 0, since TryGetValue leaves balance at its
			/// default.
			/// </summary>
			long Balance(int currencyId) { long balance; Balances.TryGetValue(currencyId, out balance); return balance; }
			public S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }
			public IEnumerable<ICurrency> GetAvailableCurrencies() { return new ICurrency[0]; }
			public ICurrency GetCurrency(int currencyId) { return null; }
			public ICurrencyAmount GetUserCurrency(int currencyId) { return new GameCurrencyAmount(currencyId, Balance(currencyId)); }
			public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList() { return null; }
			public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId) { return Balance(currencyId) >= cost.GetCurrencyAmount(currencyId).Amount; }
			public bool CheckIfUserCanAffordAll(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => CheckIfUserCanAfford(cost, a.CurrencyId)); }
			/// <summary>
			/// Subtracts without checking the balance. A balance that stays whole after an
			/// unaffordable play therefore shows that the manager checked before spending.
			/// </summary>
			public bool SpendCurrency(ICurrencyCost cost, int currencyId) { Balances[currencyId] = Balance(currencyId) - cost.GetCurrencyAmount(currencyId).Amount; return true; }
			public bool SpendAllCurrency(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => SpendCurrency(cost, a.CurrencyId)); }
			/// <summary>
			/// A group reward is added one amount at a time through the overload below.
			/// </summary>
			public bool GainCurrency(ICurrencyReward currencyReward) { return currencyReward.CurrencyAmounts.All(GainCurrency); }
			public bool GainCurrency(ICurrencyAmount amount) { Balances[amount.CurrencyId] = Balance(amount.CurrencyId) + amount.Amount; return true; }
		}

		/// <summary>
		/// Stands in for the server: every change event the manager sends is kept in order for the
		/// assertions.
		/// </summary>
		class Server : IChangeEventController
		{
			public readonly List<IChangeEvent> Events = new List<IChangeEvent>();
			public void AddChangeEvent(IChangeEvent changeEvent) { Events.Add(changeEvent); }
		}

		class NoPowerUps : IPowerUpHandler
		{
			public List<IPowerUp> GetPowerUpList() { return new List<IPowerUp>(); }
			public bool ConsumePowerUp(int powerUpId) { return false; }
			public bool CollectPowerUp(int powerUpId) { return false; }
			public int GetWeightForPowerUp(IPowerUp powerUp) { return 0; }
		}

		readonly Player _player = new Player { Level = 5 };
		readonly Wallet _wallet = new Wallet();
		readonly Server _server = new Server();

		/// <summary>
		/// Every payout has weight 1 and pays only cash, so a pool of one always yields that
		/// payout.
		/// </summary>
		static MysteryBoxPayoutMessage Payout(int id, long cash)
		{
			return new MysteryBoxPayoutMessage { payoutId = id, weight = 1, rewardedCurrencyAmountGroupMessage = new GameCurrencyAmountGroupMessage(kCash, cash) };
		}

		/// <summary>
		/// Builds a fresh Scratcher. The defaults give one trial free play and no periodic play. A
		/// positive periodicInterval gives no trials and sets lastFreePlay one second further back
		/// than the interval, so the periodic free play is already due.
		/// </summary>
		MysteryBoxManager Scratcher(int minLevel = 3, long periodicInterval = 0, IntToIntDictionaryMessage paidScript = null)
		{
			// The static power-up handler and the currency manager are set before the manager is
			// built, so anything that reaches them through the factories sees these stubs.
			RandomPowerUpGenerator.DefaultPowerUpHandler = new NoPowerUps();
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			var store = new GameContextStore();
			var manager = new MysteryBoxManager(MysteryBoxType.Scratcher, _player, _player, _wallet, _server);
			// The manager is registered for "ScratcherData" before store.Send, so it is listening
			// when the data arrives.
			manager.InitGameContextModel(store, "ScratcherData", CacheDataType.User);
			// Box 4 charges 10 cash for each paid play. Free plays draw from the pool holding
			// payout 7 (50 cash), and paid plays from the pool holding payout 8 (20 cash).
			store.Send("ScratcherData", new MysteryBoxDataMessage
			{
				mysteryBoxId = 4,
				minLevel = minLevel,
				numFreeTrials = periodicInterval > 0 ? 0 : 1,
				supportsPeriodicFreePlay = periodicInterval > 0,
				timeInterval = periodicInterval,
				lastFreePlay = periodicInterval > 0 ? TimeUtils.Now - periodicInterval - 1 : 0,
				costGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 10),
				freePayouts = new[] { Payout(7, 50) },
				paidPayouts = new[] { Payout(8, 20) },
				paidScriptedOutcome = paidScript,
			});
			return manager;
		}

		[Fact]
		public void TheTrialPlayIsFreeThenEachPlayCostsItsPriceAndPaysOutItsPool()
		{
			var scratcher = Scratcher();
			// 15 covers the one paid play's price of 10.
			_wallet.Balances[kCash] = 15;

			// The first play uses the trial, so it costs nothing and draws payout 7.
			var free = scratcher.PlayMysteryBox();
			var paid = scratcher.PlayMysteryBox();

			Assert.True(free.success);
			Assert.Equal(7, free.selectedPayout.PayoutId);
			Assert.Equal(8, paid.selectedPayout.PayoutId);
			// 15 start + 50 from the free payout - 10 price + 20 from the paid payout = 75.
			Assert.Equal(15 + 50 - 10 + 20, _wallet.Balances[kCash]);
			Assert.Equal(1, scratcher.NumFreeTimesPlayed);
			Assert.Equal(1, scratcher.NumPaidTimesPlayed);
			var sent = _server.Events.Cast<PlayMysteryBoxChangeEventMessage>().ToList();
			// One event per play, in order: the free play first, then the paid one.
			Assert.Equal(new[] { true, false }, sent.Select(e => e.isFreePlay));
			// Only the paid event carries the 10-cash cost, and it carries the 20-cash reward.
			Assert.Equal(10, sent[1].currencyCostGroupMessage.currencyAmounts[0].amount);
			Assert.Equal(20, sent[1].currencyRewardGroupMessage.currencyAmounts[0].amount);
		}

		[Fact]
		public void APlayerWhoCannotPayGetsAnInvalidResultAndKeepsTheirMoney()
		{
			var scratcher = Scratcher();
			// Uses up the trial so that the next play must be paid.
			scratcher.PlayMysteryBox();
			// 5 is below the price of 10.
			_wallet.Balances[kCash] = 5;

			var result = scratcher.PlayMysteryBox();

			Assert.False(result.success);
			Assert.Equal(5, _wallet.Balances[kCash]);
			// Only the trial play's event was sent; the refused play sent none.
			Assert.Single(_server.Events);
		}

		[Fact]
		public void APaidPlayScriptedToAPayoutMissingFromItsPoolFailsAndKeepsThePlayersMoney()
		{
			// Scripts key 1 to payout id 99, which the paid pool, holding only payout 8, does not
			// contain.
			var scratcher = Scratcher(paidScript: new IntToIntDictionaryMessage { data = { { 1, 99 } } });
			scratcher.PlayMysteryBox();
			_wallet.Balances[kCash] = 15;

			var result = scratcher.PlayMysteryBox();

			Assert.False(result.success);
			// The 15 stays whole, so the price was not taken for the failed play.
			Assert.Equal(15, _wallet.Balances[kCash]);
			Assert.Single(_server.Events);
		}

		[Fact]
		public void ThePlayerBelowTheMinimumLevelCannotPlay()
		{
			// minLevel 6 is above the player's level of 5.
			var scratcher = Scratcher(minLevel: 6);

			Assert.False(scratcher.IsMysteryBoxAvailable);
			Assert.False(scratcher.PlayMysteryBox().success);
			// A refused play sends no change event.
			Assert.Empty(_server.Events);
		}

		[Fact]
		public void APeriodicFreePlayIsDueOnceItsIntervalHasPassedAndPlayingItStartsTheWaitAgain()
		{
			// lastFreePlay sits 3601 seconds back, past the 3600-second interval, so a free play
			// is due.
			var scratcher = Scratcher(periodicInterval: 3600);
			_wallet.Balances[kCash] = 15;
			Assert.True(scratcher.IsFreePlayAvailable);
			// While a free play is due, the reported cost is zero.
			Assert.Equal(0, scratcher.PlayCost.CurrencyAmounts.Sum(amount => amount.Amount));

			var free = scratcher.PlayMysteryBox();

			Assert.Equal(7, free.selectedPayout.PayoutId);
			Assert.False(scratcher.IsFreePlayAvailable);
			// Playing restarts the wait at the full interval; the range allows for the clock
			// moving one second during the test.
			Assert.InRange(scratcher.TimeToNextFreePlay, 3599, 3600);
			Assert.Equal(10, scratcher.PlayCost.CurrencyAmounts.Sum(amount => amount.Amount));
			// With the free play spent, the next play is paid and draws payout 8.
			Assert.Equal(8, scratcher.PlayMysteryBox().selectedPayout.PayoutId);
			Assert.Equal(15 + 50 - 10 + 20, _wallet.Balances[kCash]);
		}
	}
}
