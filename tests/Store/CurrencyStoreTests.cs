using System;
using System.Linq;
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
using Belsavel.UI;
using Billing;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Store
{
	/// <summary>
	/// The currency store dialog as its callers open it: a tab per currency whose page lists the
	/// packages of that currency (coins from the server's package list, gems from the app store).
	/// </summary>
	public class CurrencyStoreTests
	{
		const int kCash = 1;
		const int kGems = 2;

		static AppItemMessage CoinPackage(int itemId, int coins, int gems)
		{
			return new AppItemMessage
			{
				baseItem = new ItemMessage { itemId = itemId },
				currencyCostGroup = new GameCurrencyAmountGroupMessage(kGems, gems),
				currencyRewardGroup = new GameCurrencyAmountGroupMessage(kCash, coins),
			};
		}

		static BillingProduct GemPackage(string productId, int gems, string price)
		{
			return new BillingProduct { ProductId = productId, ProductType = (int)StoreProductType.FavorPackage, Amount = gems, FormattedPrice = price, NumericPrice = 1f, CurrencyCode = "USD" };
		}

		/// <summary>
		/// The models as the game context loader joins them, two coin packages for gems and two gem
		/// packages in the app store; the player holds the given gems. Runs the body with the main
		/// canvas and undoes it all.
		/// </summary>
		static void WithStore(int gems, Action<ChangeEventController, ViewManager, CurrencyManager> body)
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			var store = new GameContextStore();
			var wallet = new CurrencyManager();
			try
			{
				// Set as the models receive them (the shared constants are not in the served message).
				wallet.InitGameContextModel(store);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kGems, cashCurrencyId = kCash } });
				Singleton<CurrencyPackageManager>.Instance.InitGameContextModel(store);
				store.Send("CurrencyPackageList", new AppItemListMessage { values = new[] { CoinPackage(61, 1200, 10), CoinPackage(60, 500, 5) } });
				store.Send("UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kGems, gems) } });
				BillingStore.Reset();
				BillingStore.AddProduct(GemPackage("gems_50", 50, "$4.99"));
				BillingStore.AddProduct(GemPackage("gems_10", 10, "$0.99"));
				// The store's list is kept once asked for: ask afresh, as a forced refresh does.
				StoreProductManager.Instance.RequestStoreProductList(products => { }, () => { }, true);
				var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
				canvas.isMainViewManager = true;
				// The package views come from the object pool as PrefabLoader hands them out.
				foreach (string prefab in new[] { "CurrencyStorePackageNormal", "CurrencyStorePackageSpecial" })
					for (int i = 0; i < 4; i++)
						ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>(prefab)), prefab, 4);
				body(events, canvas, wallet);
			}
			finally
			{
				// The player closes the store: the open store's controller is kept for reuse until then.
				foreach (CurrencyStoreView open in UnityEngine.Object.FindObjectsOfType<CurrencyStoreView>())
					open.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
				BillingStore.Reset();
				wallet.Dispose();
				Engine.Reset();
			}
		}

		static string[] Labels(CurrencyStoreView store, string page, string label)
		{
			return store.transform.Find("Pages/" + page).GetComponentsInChildren<AppStoreItemView>().Select(p => p.transform.Find(label).GetComponent<FontController>().text).ToArray();
		}

		[Fact]
		public void The_coins_button_opens_the_coins_tab_where_gems_buy_coins_until_one_the_player_cannot_pay_for_switches_to_the_gems_tab()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/Coins", 5);
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				long coins = wallet.GetUserCurrency(kCash).Amount;
				CurrencyStoreView store = UnityEngine.Object.FindObjectOfType<CurrencyStoreView>();
				Assert.Equal(new[] { "500", "1,200" }, Labels(store, "Coins", "Amount"));
				Assert.Equal(new[] { "5", "10" }, Labels(store, "Coins", "Price"));

				app.Press("Coins/Slot (0)/CurrencyStorePackageNormal/Buy", 5);

				Assert.Equal(coins + 500, wallet.GetUserCurrency(kCash).Amount);
				Assert.Equal(15, wallet.GetUserCurrency(kGems).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<BuyCurrencyPackageChangeEventMessage>());
				app.Press("Coins/Slot (1)/CurrencyStorePackageSpecial/Buy", 5);
				Assert.Equal(5, wallet.GetUserCurrency(kGems).Amount);
				app.Press("Coins/Slot (1)/CurrencyStorePackageSpecial/Buy", 5);
				Assert.Equal(new[] { false, true, false }, new[] { "Coins", "Gems", "Tickets" }.Select(page => store.transform.Find("Pages/" + page).gameObject.activeSelf));
				app.Press("CurrencyStoreDialog/Close", 5);
				Assert.Null(UnityEngine.Object.FindObjectOfType<CurrencyStoreView>());
			}
		}

		[Fact]
		public void A_gem_package_the_app_store_leaves_unpaid_shows_the_purchase_error_and_a_paid_one_the_confirmation()
		{
			WithStore(0, (events, canvas, wallet) =>
			{
				CurrencyStoreViewController.ReuseOrMakeViewController(kGems).Present();
				Engine.Run(5);
				CurrencyStoreView store = Assert.Single(canvas.GetComponentsInChildren<CurrencyStoreView>());
				Func<AppStoreItemView> gems50 = () => store.transform.Find("Pages/Gems").GetComponentsInChildren<AppStoreItemView>()[1];

				gems50().OnBuyButtonPressed();
				Engine.Run(5);

				MessageView error = Assert.Single(canvas.GetComponentsInChildren<MessageView>());
				Assert.Equal("CURRENCY_SHOP:ERROR:BODY", error.transform.Find("Body").GetComponent<FontController>().text);
				Assert.Empty(canvas.GetComponentsInChildren<PurchaseConfirmationView>());
				error.OnFirstButtonPressed();
				Engine.Run(5);

				BillingStore.SetPurchaseResult("gems_50", PurchaseResult.Paid);
				gems50().OnBuyButtonPressed();
				Engine.Run(5);

				PurchaseConfirmationView confirmation = Assert.Single(canvas.GetComponentsInChildren<PurchaseConfirmationView>());
				Assert.Contains("50", confirmation.GetComponentsInChildren<FontController>().Select(f => f.text));
				// The gems come with the store's receipt, not from the client.
				Assert.Equal(0, wallet.GetUserCurrency(kGems).Amount);
			});
		}
	}
}
