using System.Collections.Generic;
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.BundlePacks.UI;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Shop;
using Belsavel.Tests.Game;
using Belsavel.UI;
using Billing;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.BundlePacks
{
	public class BundlePackDialogTests
	{
		LobbyApp _app;

		static AppItemMessage Item(int id, string name)
		{
			return new AppItemMessage { baseItem = new ItemMessage { itemId = id, name = name } };
		}

		/// <summary>
		/// The lobby of a level-1 player; then the store's products and a game context in which the
		/// server offers pack 5 (three daubers and a chest, 50% off the base product).
		/// </summary>
		void StartLobbyWithPackOnSale()
		{
			_app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			_app.Start();
			// The daily bonus the lobby opened on entry is out of the way.
			foreach (DailyBonusView bonus in _app.canvas.GetComponentsInChildren<DailyBonusView>())
				bonus.GetComponent<ReusableDialog>().Hide();
			BillingStore.Reset();
			BillingStore.AddProduct(new BillingProduct { ProductId = "bundle_5", ProductType = (int)StoreProductType.Bundle, NumericPrice = 4.99f, FormattedPrice = "$4.99", CurrencyCode = "USD" });
			BillingStore.AddProduct(new BillingProduct { ProductId = "bundle_5_base", ProductType = (int)StoreProductType.Bundle, NumericPrice = 9.99f, FormattedPrice = "$9.99", CurrencyCode = "USD" });
			var pack = new BundlePackMessage
			{
				bundleId = 5, productId = "bundle_5", priority = 1,
				startTime = TimeUtils.Now - 60, endTime = TimeUtils.Now + 3600, duration = 600,
				minLevel = 1, maxLevel = 50,
				criteria = new BundlePackCriteriaMessage { NonPayer = true },
				displayInfo = new BundlePackDisplayInfoMessage { title = "Starter", oldProduct = "bundle_5_base", discount = 50, featuredItemIds = new List<int>() },
				content = new List<BundlePackContentMessage> { new BundlePackContentMessage { itemId = 60, quantity = 3 }, new BundlePackContentMessage { itemId = 61, quantity = 1 } },
			};
			var packs = new BundlePacksDictionaryMessage();
			packs.data[5] = pack;
			var strings = new AppStringsMessage();
			strings.data["BUNDLEPACKS:PERCENT_OFF"] = "{0}% OFF";
			strings.data["BUNDLEPACKS:X"] = "x{0}";
			var context = new GameContextMessage();
			context.keys = new[] { "AppStrings", "Items", "UserBundlePackOfferCountList", "BundlePacksInfo" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(strings),
				new SelfDescribingProtobufMessage(new AppItemListMessage { values = new[] { Item(60, "Daubers"), Item(61, "Chest") } }),
				new SelfDescribingProtobufMessage(new UserBundlePackOfferCountListMessage { values = new UserBundlePackOfferCountMessage[0] }),
				new SelfDescribingProtobufMessage(new BundlePacksInfoMessage { bundlePacks = packs }),
			};
			ChangeEventController.Instance.gameContext.UpdateFromServer(ProtobufMessage.Serialize(context));
			Engine.Run(3);
			Pool("BundlePackItemView", 2);
			Pool("BundlePackResultItemView", 2);
		}

		/// <summary>
		/// The item cells come from the object pool as PrefabLoader hands them out.
		/// </summary>
		static void Pool(string prefabName, int count)
		{
			for (int i = 0; i < count; i++)
				ObjectPoolFactory.GetObjectPool().AddObject(Object.Instantiate(Resources.Load<GameObject>(prefabName)), prefabName, count);
		}

		void Stop()
		{
			BillingStore.Reset();
			_app.Stop();
		}

		BundlePackButton Button()
		{
			return _app.canvas.GetComponentsInChildren<BundlePackButton>(true).Single();
		}

		static string Label(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void ThePackOnSaleShowsItsHudButtonAndDialogAndOnlyAPaidPurchaseMarksItBoughtAndShowsItsRewards()
		{
			StartLobbyWithPackOnSale();
			try
			{
				BundlePackButton button = Button();
				Assert.True(button.gameObject.activeInHierarchy);
				Assert.Equal("50% OFF", Label(button, "Discount"));
				Assert.True(button.transform.Find("Timer/Countdown").gameObject.activeSelf);

				button.OnButtonPressed();
				Engine.Run(5);
				BundlePackView dialog = _app.canvas.GetComponentInChildren<BundlePackView>();
				Assert.Equal("Starter", Label(dialog, "Title"));
				Assert.Equal("$9.99", Label(dialog, "OldPrice/Label"));
				Assert.Equal("$4.99", Label(dialog, "NewPrice"));
				Assert.Equal(new[] { "x3", "x1" }, dialog.GetComponentsInChildren<BundlePackItemView>().Select(v => Label(v, "Quantity")));

				// The store answers unpaid: the dialog stays and the pack is still on sale.
				dialog.OnBuyButtonTapped();
				Engine.Run(5);
				Assert.True(dialog.gameObject.activeInHierarchy);
				Assert.True(BundlePacksManager.Instance.ShouldShowBundlePack());
				Assert.True(button.gameObject.activeSelf);

				BillingStore.SetPurchaseResult("bundle_5", PurchaseResult.Paid);
				dialog.OnBuyButtonTapped();
				Engine.Run(10);

				Assert.False(BundlePacksManager.Instance.ShouldShowBundlePack());
				Assert.False(button.gameObject.activeSelf);
				Assert.False(dialog.gameObject.activeInHierarchy);
				BundlePackPurchasedView purchased = _app.canvas.GetComponentInChildren<BundlePackPurchasedView>();
				Assert.Equal(new[] { "x3", "x1" }, purchased.GetComponentsInChildren<BundlePackItemView>().Select(v => Label(v, "Quantity")));

				// Closing the rewards frees the presentation queue for the next view.
				purchased.GetComponent<ReusableDialog>().Hide();
				Engine.Run(10);
				bool nextShown = false;
				ViewPresentationManager.Instance.Push(() => nextShown = true, ViewPresentation.Immediate);
				Engine.Run(3);
				Assert.True(nextShown);
			}
			finally
			{
				Stop();
			}
		}
	}
}
