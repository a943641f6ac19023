/*
 * Tests MysteryChestManager opening a room's unopened chests with keys or with favor. Chests
 * registers the stub Wallet and a CollectibleManager on empty data through their factories. It
 * then builds a manager holding the given number of chests, whose only payout gives 30 cash. The
 * manager sizes the key and favor packages from the wallet and the chests left. OpenChestPackage
 * takes the cost, pays each chest, sends one OpenChestsChangeEventMessage per package and raises
 * ChestOpenedEvent, which Opened adds up across packages. A package that is unaffordable, or
 * larger than the chests left, opens nothing and sends nothing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Events;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.Events;
using Xunit;

namespace Belsavel.Tests.MysteryChest
{
	public class OpenMysteryChestsTests
	{
		/// <summary>
		/// Room id that every open-chests event reports.
		/// </summary>
		const int kRoom = 4;
		const int kCash = 1;
		const int kKeys = 2;
		/// <summary>
		/// Keys and favor are the currencies that can pay for chests; cash is what the chests pay
		/// out.
		/// </summary>
		const int kFavor = 3;

		class Wallet : ICurrencyManager
		{
			public readonly Dictionary<int, long> Balances = new Dictionary<int, long>();
			long Balance(int currencyId) { long balance; Balances.TryGetValue(currencyId, out balance); return balance; }
			public S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }
			public IEnumerable<ICurrency> GetAvailableCurrencies() { return new ICurrency[0]; }
			public ICurrency GetCurrency(int currencyId) { return null; }
			public ICurrencyAmount GetUserCurrency(int currencyId) { return new GameCurrencyAmount(currencyId, Balance(currencyId)); }
			public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList() { return null; }
			public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId) { return Balance(currencyId) >= cost.GetCurrencyAmount(currencyId).Amount; }
			public bool CheckIfUserCanAffordAll(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => CheckIfUserCanAfford(cost, a.CurrencyId)); }
			public bool SpendCurrency(ICurrencyCost cost, int currencyId) { Balances[currencyId] = Balance(currencyId) - cost.GetCurrencyAmount(currencyId).Amount; return true; }
			public bool SpendAllCurrency(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => SpendCurrency(cost, a.CurrencyId)); }
			public bool GainCurrency(ICurrencyReward currencyReward) { return currencyReward.CurrencyAmounts.All(GainCurrency); }
			public bool GainCurrency(ICurrencyAmount amount) { Balances[amount.CurrencyId] = Balance(amount.CurrencyId) + amount.Amount; return true; }
		}

		class Server : IChangeEventController
		{
			public readonly List<IChangeEvent> Events = new List<IChangeEvent>();
			public void AddChangeEvent(IChangeEvent changeEvent) { Events.Add(changeEvent); }
		}

		/// <summary>
		/// Adds up the Count of every ChestOpenedEvent, so packages opened one after another sum.
		/// </summary>
		class Opened : IEventListener<ChestOpenedEvent>
		{
			public int chests;
			public void OnEventReceived(ChestOpenedEvent opened) { chests += opened.Count; }
			/// <summary>
			/// Listeners attach to the static EventManager, so each test must detach again, which
			/// the finally block below does.
			/// </summary>
			public void AttachToEvents() { EventManager.AttachListener<ChestOpenedEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<ChestOpenedEvent>(this); }
		}

		readonly Wallet _wallet = new Wallet();
		readonly Server _server = new Server();

		MysteryChestManager Chests(int unopened)
		{
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			CollectibleManagerFactory.SetManager(new CollectibleManager(new NullUserCollectionDataProvider(), new CollectionRewardMap(), new DailyBonusCollectionRewardMap()));
			// With weight 1 this is the only possible payout: 30 cash per chest.
			var cash = new MysteryChestPayoutMessage { weight = 1, rewardMessage = new MysteryChestPayoutRewardMessage { rewardedCurrencyGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 30) } };
			// The 50 matches the favor price per chest: in the first test, 100 favor opens two
			// chests and ends at 0, and in the second test, 10 favor cannot open one.
			return new MysteryChestManager(unopened, kRoom, new IMysteryChestPayout[] { new MysteryChestPayout(cash) }, kKeys, kFavor, 50, _wallet, _server);
		}

		[Fact]
		public void KeysOpenWhatTheyCanAndFavorPaysForTheRestEachChestPayingOut()
		{
			var chests = Chests(3);
			// One key covers one of the three chests, and 100 favor is meant for the other two.
			_wallet.Balances[kKeys] = 1;
			_wallet.Balances[kFavor] = 100;
			var opened = new Opened();
			opened.AttachToEvents();
			try
			{
				var withKeys = chests.GetKeysMysteryChestPackage();
				var withFavor = chests.GetFavorMysteryChestPackage();
				// The key package is capped by the key balance of 1, and the favor package takes
				// the 2 chests left over.
				Assert.Equal(1, withKeys.Quantity);
				Assert.Equal(2, withFavor.Quantity);

				var keyRewards = chests.OpenChestPackage(withKeys);
				var favorRewards = chests.OpenChestPackage(withFavor);

				Assert.Equal(0, chests.UnopenedChests);
				// Keys 1 to 0; favor 100 to 0 at 50 per chest; cash 0 + 3 chests × 30 = 90.
				Assert.Equal(new long[] { 0, 0, 90 }, new[] { _wallet.Balances[kKeys], _wallet.Balances[kFavor], _wallet.Balances[kCash] });
				Assert.Equal(1, keyRewards.RewardCount);
				Assert.Equal(2, favorRewards.RewardCount);
				var sent = _server.Events.Cast<OpenChestsChangeEventMessage>().ToList();
				// One event per package, each carrying that package's size as its chest count.
				Assert.Equal(new[] { 1, 2 }, sent.Select(e => e.chestCount));
				Assert.Equal(kRoom, sent[0].roomId);
				// 1 + 2 chests reported through ChestOpenedEvent.
				Assert.Equal(3, opened.chests);
			}
			finally
			{
				opened.DetachFromEvents();
			}
		}

		[Fact]
		public void APackageThePlayerCannotAffordOrLargerThanTheChestsLeftDoesNotOpen()
		{
			var chests = Chests(1);
			_wallet.Balances[kFavor] = 10;

			var favor = chests.GetFavorMysteryChestPackage();
			// Its price is zero, so only its size of 2 against the single chest left can refuse
			// it.
			var tooMany = new MysteryChestPackage(2, new GameCurrencyCost(kFavor, 0));

			// 10 favor is below the 50 that one chest costs.
			Assert.False(chests.CanOpenChestPackage(favor));
			Assert.False(chests.CanOpenChestPackage(tooMany));
			// A refused open returns an empty reward set and leaves the chest count unchanged.
			Assert.Equal(0, chests.OpenChestPackage(favor).RewardCount);
			Assert.Equal(1, chests.UnopenedChests);
			Assert.Empty(_server.Events);
		}
	}
}
