/*
 * Runs two purchase paths without the UI. The first buys a currency package priced in the favor
 * currency through CurrencyPackageManager, using a CurrencyManager fed from a GameContextStore,
 * and checks the balances and the change event. The second buys a bundle pack through
 * StoreProductManager against a scripted BillingStore, which refuses until its result is set to
 * paid.
 */
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.CurrencyShop;
using Belsavel.Game;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.CurrencyShop.ChangeEvents;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Shop;
using Belsavel.Tests.Start;
using Billing;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class StorePurchaseTests
	{
		const int kCash = 1;
		const int kFavor = 2;

		[Fact]
		public void ACashPackageBoughtWithGemsSpendsTheGemsGrantsTheCashAndTellsTheServer()
		{
			ChangeEventController server = StartHelpers.StartControllers(1);
			var wallet = new CurrencyManager();
			var store = new GameContextStore();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			// Shared constants name currency 2 as the favor currency, the one the package's cost
			// is paid in.
			GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kFavor } });
			Singleton<CurrencyPackageManager>.Instance.InitGameContextModel(store);
			// Item 60 costs 5 favor and grants 500 cash.
			store.Send("CurrencyPackageList", new AppItemListMessage { values = new[]
			{
				new AppItemMessage
				{
					baseItem = new ItemMessage { itemId = 60 },
					currencyCostGroup = new GameCurrencyAmountGroupMessage(kFavor, 5),
					currencyRewardGroup = new GameCurrencyAmountGroupMessage(kCash, 500),
				},
			} });
			// 8 favor minus the cost of 5 leaves the 3 checked below; cash starts from none, so it
			// ends at 500.
			wallet.GainCurrency(new GameCurrencyAmount(kFavor, 8));
			ICurrencyShopItem[] items = null;
			// items is used right after this call, so the callback must have run by then; an error
			// would leave it null.
			Singleton<CurrencyPackageManager>.Instance.GetCurrencyShopItems(kCash, (shopItems, discounts) => items = shopItems, error => { });
			string result = null;

			// Errors are prefixed with "error " so the DoesNotContain check catches any of them.
			items.Single().Purchase(s => result = s, e => result = "error " + e, () => { });

			Assert.DoesNotContain("error", result);
			Assert.Equal(3, wallet.GetUserCurrency(kFavor).Amount);
			Assert.Equal(500, wallet.GetUserCurrency(kCash).Amount);
			var bought = Assert.IsType<BuyCurrencyPackageChangeEventMessage>(server.ChangeEvents.ToArray().Single());
			Assert.Equal(60, bought.itemId);
			// The change event also reports which currency was spent, here the favor currency.
			Assert.Equal(kFavor, bought.consumedCurrencyId);
		}

		[Fact]
		public void TheBundlePackIsBoughtOnlyWhenTheStoreReportsItPaid()
		{
			Engine.Reset();
			BillingStore.Reset();
			// One bundle product, bundle_1, priced 9.99.
			BillingStore.AddProduct(new BillingProduct { ProductId = "bundle_1", ProductType = (int)StoreProductType.Bundle, Amount = 1, NumericPrice = 9.99f, FormattedPrice = "$9.99", CurrencyCode = "USD" });
			IStoreProduct[] products = null;
			StoreProductManager.Instance.RequestStoreProductList(p => products = p, () => { }, true);
			var bundle = new BundlePackStoreProduct(products.Single());
			string paid = null, error = null;

			// With no purchase result set, the store reports the purchase as unpaid, so only the
			// error callback runs.
			bundle.Purchase(s => paid = s, e => error = e, () => { });
			Assert.Null(paid);
			Assert.Equal(BillingStore.kUnpaidError, error);

			BillingStore.SetPurchaseResult("bundle_1", PurchaseResult.Paid);
			bundle.Purchase(s => paid = s, e => error = e, () => { });
			Assert.Equal("bundle_1", paid);
			// The product's 9.99 price becomes 999, that is 9.99 × 100.
			Assert.Equal(999, bundle.Price);
		}
	}
}
