/*
 * Tests power-up packages against an in-memory wallet and item lists. StartStore wires the
 * currency manager, item factory, user, constants, user items, free power-ups, and the power-up
 * and package models onto one GameContextStore. It then sends two power-ups and a single package,
 * so each test starts from that state. The unit tests buy, fail to buy, roll, consume and use free
 * power-ups through the managers directly. The last test drives the same purchase through the
 * running app's store dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Game.PowerUp.ChangeEvents;
using Belsavel.Game.PowerUps;
using Belsavel.Items;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class PowerUpStoreTests
	{
		/// <summary>
		/// Currency id used for cash; the last test reads it as the coin balance.
		/// </summary>
		const int kCash = 1;
		/// <summary>
		/// Item id of the only store package; the purchase change event must report this id.
		/// </summary>
		const int kPackageItemId = 50;

		/// <summary>
		/// ICurrencyManager over a dictionary of balances keyed by currency id. Absent ids read as
		/// 0, because TryGetValue leaves its out value at default. Spending subtracts and never
		/// refuses, so a balance can go negative, and a test that expects an unchanged balance
		/// depends on the purchase not spending at all. Gaining a reward adds each amount in turn.
		/// The change event is never raised, and currency lookups return null.
		/// </summary>
		class Wallet : ICurrencyManager
		{
			public readonly Dictionary<int, long> Balances = new Dictionary<int, long>();
			long Balance(int currencyId) { long balance; Balances.TryGetValue(currencyId, out balance); return balance; }
			public S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }
			public IEnumerable<ICurrency> GetAvailableCurrencies() { return new ICurrency[0]; }
			public ICurrency GetCurrency(int currencyId) { return null; }
			public ICurrencyAmount GetUserCurrency(int currencyId) { return new GameCurrencyAmount(currencyId, Balance(currencyId)); }
			public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList() { return null; }
			/// <summary>
			/// A cost is affordable when the balance covers the cost's amount for that currency;
			/// for example, 29 against a cost of 30 fails.
			/// </summary>
			public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId) { return Balance(currencyId) >= cost.GetCurrencyAmount(currencyId).Amount; }
			public bool CheckIfUserCanAffordAll(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => CheckIfUserCanAfford(cost, a.CurrencyId)); }
			public bool SpendCurrency(ICurrencyCost cost, int currencyId) { Balances[currencyId] = Balance(currencyId) - cost.GetCurrencyAmount(currencyId).Amount; return true; }
			public bool SpendAllCurrency(ICurrencyCost cost) { return cost.CurrencyAmounts.All(a => SpendCurrency(cost, a.CurrencyId)); }
			public bool GainCurrency(ICurrencyReward currencyReward) { return currencyReward.CurrencyAmounts.All(GainCurrency); }
			public bool GainCurrency(ICurrencyAmount amount) { Balances[amount.CurrencyId] = Balance(amount.CurrencyId) + amount.Amount; return true; }
		}

		/// <summary>
		/// IItemList over a plain list, matched through the Id selector, which must be set before
		/// LoadById or IsValid runs. LoadById returns default(T) when no item matches.
		/// </summary>
		class ItemList<T> : IItemList<T>
		{
			public List<T> Items { get; set; }
			public Func<T, int> Id;
			public T LoadById(int itemId) { return Items.Find(i => Id(i) == itemId); }
			public bool IsValid(int itemId) { return Items.Exists(i => Id(i) == itemId); }
		}

		/// <summary>
		/// xUnit creates a new test-class instance for each test, so every test gets a fresh wallet
		/// and store.
		/// </summary>
		readonly Wallet _wallet = new Wallet();
		readonly GameContextStore _store = new GameContextStore();
		/// <summary>
		/// The change-event controller from StartHelpers; the tests read what a purchase would send
		/// to the server from its ChangeEvents.
		/// </summary>
		ChangeEventController _server;

		/// <summary>
		/// Two power-ups (items 101 and 102) and a store package (item 50, three power-ups for 30
		/// cash), joined as the game context loader joins them.
		/// </summary>
		void StartStore(long freeStart = 0, long freeEnd = 0)
		{
			_server = StartHelpers.StartControllers(1);
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			var package = new AppItemMessage { baseItem = new ItemMessage { itemId = kPackageItemId, quantity = 3 } };
			// One AppItem wraps the package message (item 50, quantity 3). The IItem list below
			// reuses the same objects' Item, so both lookups by id 50 reach the same item.
			var appItems = new ItemList<IAppItem> { Items = new List<IAppItem> { new AppItem(package) }, Id = i => i.Item.ItemId };
			ItemFactory.RegisterItemList<IAppItem>(appItems);
			ItemFactory.RegisterItemList<IItem>(new ItemList<IItem> { Items = appItems.Items.Select(i => i.Item).ToList(), Id = i => i.ItemId });

			GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.InitGameContextModel(_store, "UserInfo", CacheDataType.User);
			_store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 1001 } });
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			// With the defaults 0 and 0, the free window sits at time zero and is already over;
			// only the free-period test passes a window around now.
			_store.Send("AppConstants", new AppConstantsMessage { freePowerUpStartTime = freeStart, freePowerUpEndTime = freeEnd });
			Singleton<AppUserItemManager>.Instance.InitGameContextModel(_store);
			FreePowerUpManagerFactory.RegisterManager(new FreePowerUpManager());

			Singleton<PowerUpManager>.Instance.InitGameContextModel(_store);
			// The random generator hands its rolls to the same PowerUpManager singleton whose
			// inventory the tests read.
			RandomPowerUpGenerator.DefaultPowerUpHandler = Singleton<PowerUpManager>.Instance;
			GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>.Instance.InitGameContextModel(_store, "PowerUpPackagesLists", CacheDataType.SDV);
			// Both power-ups have weight 1, so either one can be rolled for the package.
			_store.Send("PowerUps", new PowerUpListMessage { values = new[]
			{
				new PowerUpMessage { powerUpId = 1, itemId = 101, purchaseWeight = 1 },
				new PowerUpMessage { powerUpId = 2, itemId = 102, purchaseWeight = 1 },
			} });
			_store.Send("PowerUpPackagesLists", new PowerUpPackageListsMessage { storePowerUpPackages = new[]
			{
				new PowerUpPackageMessage { itemId = kPackageItemId, cost = new GameCurrencyAmountGroupMessage(kCash, 30) },
			} });
		}

		/// <summary>
		/// Single throws unless exactly one store package was loaded; StartStore sends exactly one.
		/// </summary>
		static IPowerUpPackage Package()
		{
			return GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>.Instance.StorePowerUpPackages.Single();
		}

		[Fact]
		public void BuyingAPackageStoresItsRolledPowerUpsSpendsItsPriceAndTellsTheServer()
		{
			StartStore();
			_wallet.Balances[kCash] = 100;
			int inventoryChanges = 0;
			Action counter = () => inventoryChanges++;
			PowerUpManager.PowerUpInventoryChanged += counter;
			string result = null;

			// Success and error both land in result. Only the cannot-afford error is ruled out
			// here; the later checks prove the purchase went through.
			Package().Purchase(s => result = s, e => result = e, () => { });
			PowerUpManager.PowerUpInventoryChanged -= counter;

			Assert.NotEqual(PowerUpPackage.kPurchaseErrorUserCannotAfford, result);
			// Package quantity 3 gives three power-ups and three inventory events, and the wallet
			// goes from 100 to 100 − 30 = 70.
			Assert.Equal(3, PowerUpManager.Instance.GetTotalUserPowerUpAmount());
			Assert.Equal(3, inventoryChanges);
			Assert.Equal(70, _wallet.Balances[kCash]);
			// There must be exactly one change event, naming item 50 and carrying the same roll
			// that the package reports as its last rewards.
			var bought = Assert.IsType<BuyPowerUpPackageChangeEventMessage>(_server.ChangeEvents.ToArray().Single());
			Assert.Equal(kPackageItemId, bought.itemId);
			Assert.Equal(Package().GetLastPurchasedPowerupRewards(), bought.powerUpsAdded.data);
			// Every owned power-up must match the count the server was told. Ids absent from the
			// event count as 0, since TryGetValue leaves added at 0.
			foreach (PowerUpAmount owned in PowerUpManager.Instance.GetUserPowerUpListDisplay())
			{
				int added;
				bought.powerUpsAdded.data.TryGetValue(owned.powerUp.PowerUpId, out added);
				Assert.Equal(added, owned.amount);
			}
		}

		[Fact]
		public void APowerUpWithNoWeightIsNeverRolled()
		{
			StartStore();
			// Sending PowerUps again replaces StartStore's list, setting weight 0 for power-up 1
			// and weight 2 for power-up 2.
			_store.Send("PowerUps", new PowerUpListMessage { values = new[]
			{
				new PowerUpMessage { powerUpId = 1, itemId = 101, purchaseWeight = 0 },
				new PowerUpMessage { powerUpId = 2, itemId = 102, purchaseWeight = 2 },
			} });

			// Ten rolls against weights 0 and 2 all land on power-up 2, so the result has the
			// single key 2 with a count of 10.
			Dictionary<int, int> rolled = new RandomPowerUpGenerator().GeneratePowerUps("package", 10);

			Assert.Equal(new[] { 2 }, rolled.Keys);
			Assert.Equal(10, rolled[2]);
		}

		[Fact]
		public void APlayerWhoCannotPayGetsTheErrorAndNothingChanges()
		{
			StartStore();
			// One short of the 30 price.
			_wallet.Balances[kCash] = 29;
			string error = null;

			Package().Purchase(s => { }, e => error = e, () => { });

			Assert.Equal(PowerUpPackage.kPurchaseErrorUserCannotAfford, error);
			Assert.Equal(0, PowerUpManager.Instance.GetTotalUserPowerUpAmount());
			Assert.Equal(29, _wallet.Balances[kCash]);
			// No power-ups are added, nothing is spent and no change event is sent: a failed
			// purchase leaves every part as it was.
			Assert.Empty(_server.ChangeEvents.ToArray());
		}

		[Fact]
		public void UsingAPowerUpTakesOneAndFailsWhenThePlayerHasNone()
		{
			StartStore();
			// Collecting power-up 2 adds one of item 102, the item it maps to in StartStore.
			PowerUpManager.Instance.CollectPowerUp(2);

			Assert.True(PowerUpManager.Instance.ConsumePowerUp(2));
			Assert.False(PowerUpManager.Instance.ConsumePowerUp(2));
			// Id 7 matches no loaded power-up, and consuming it also returns false.
			Assert.False(PowerUpManager.Instance.ConsumePowerUp(7));
			// The inventory is read back as the user item count of item 102, which ends at 0 after
			// one collect and one consume.
			Assert.Equal(0, Singleton<AppUserItemManager>.Instance.GetItemCount(102));
		}

		[Fact]
		public void DuringTheFreePeriodTheGameSeesOneOfEachAndUsingOneTakesNothing()
		{
			// A window from 60 before now to 60 after now contains the current time.
			StartStore(TimeUtils.Now - 60, TimeUtils.Now + 60);

			// During the window each power-up shows as 1, yet the total stays 0, and consuming
			// power-up 1 leaves item 101 at 0. Free use therefore takes nothing from the stored
			// inventory.
			Assert.Equal(new[] { 1, 1 }, PowerUpManager.Instance.GetUserPowerUpList().Select(a => a.amount));
			Assert.Equal(0, PowerUpManager.Instance.GetTotalUserPowerUpAmount());
			Assert.True(PowerUpManager.Instance.ConsumePowerUp(1));
			Assert.Equal(0, Singleton<AppUserItemManager>.Instance.GetItemCount(101));
		}
		[Fact]
		public void ThePowerUpsButtonOpensTheStoreWhereABuyFillsTheInventoryAndTheConfirmationFollowsTheStore()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/PowerUps", 5);
				var store = UnityEngine.Object.FindObjectOfType<PowerUpStoreView>();
				// Sums the numbers shown on the inventory item views; each label must parse as an
				// integer.
				Func<int> inventory = () => store.GetComponentsInChildren<PowerUpInventoryItemView>().Sum(v => int.Parse(v.GetComponentInChildren<FontController>().text));
				int owned = inventory();
				long coins = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCash).Amount;

				// The regular package in the first slot costs 30 coins and adds 3 power-ups.
				app.Press("PowerUpStoreDialog/Packages/Slot0/PowerUpStorePackageRegular/Buy", 30);

				Assert.Equal(owned + 3, inventory());
				Assert.Equal(coins - 30, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCash).Amount);
				// The confirmation waits in the presentation queue behind the store dialog.
				app.Press("PowerUpStoreDialog/Close", 10);
				var confirmation = UnityEngine.Object.FindObjectOfType<Belsavel.Game.CurrencyShop.PurchaseConfirmationView>();
				// Assert.Contains compares each text as a whole, so both the bare amount "3" and
				// the full sentence must appear among the confirmation's labels.
				Assert.Contains("3", confirmation.GetComponentsInChildren<FontController>().Select(f => f.text));
				Assert.Contains("You got 3 power-ups for 30 Coins!", confirmation.GetComponentsInChildren<FontController>().Select(f => f.text));
				app.Press("PurchaseConfirmationDialog/Close", 5);
				Assert.Null(UnityEngine.Object.FindObjectOfType<Belsavel.Game.CurrencyShop.PurchaseConfirmationView>());
			}
		}
	}
}
