using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.CurrencyShop.ChangeEvents;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class KeysStoreTests
	{
		const int kCash = 1;
		const int kGems = 2;
		const int kKeys = 9;

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static AppItemMessage KeyPackage(int itemId, int keys, int coins)
		{
			return new AppItemMessage
			{
				baseItem = new ItemMessage { itemId = itemId },
				currencyCostGroup = new GameCurrencyAmountGroupMessage(kCash, coins),
				currencyRewardGroup = new GameCurrencyAmountGroupMessage(kKeys, keys),
			};
		}

		[Fact]
		public void The_keys_store_lists_the_key_packages_and_a_package_the_player_cannot_afford_opens_the_coins_store()
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			GameContextController store = events.gameContext;
			var wallet = new CurrencyManager();
			try
			{
				// The models as the game context loader joins them; the player holds 20 coins.
				wallet.InitGameContextModel(store);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				Push(store, "AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kGems, cashCurrencyId = kCash }, keysCurrencyId = kKeys });
				Singleton<CurrencyPackageManager>.Instance.InitGameContextModel(store);
				Push(store, "CurrencyPackageList", new AppItemListMessage { values = new[] { KeyPackage(71, 10, 30), KeyPackage(70, 3, 10) } });
				Push(store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCash, 20) } });
				var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
				canvas.isMainViewManager = true;
				// The package views come from the object pool as PrefabLoader hands them out.
				foreach (string prefab in new[] { "KeysStorePackageRegular", "KeysStorePackageSpecial" })
					ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>(prefab)), prefab, 1);

				KeysStoreViewController.Present(new KeysStoreViewController(), ViewPresentation.Immediate);
				Engine.Run(5);

				KeysStoreView keysStore = Assert.Single(canvas.GetComponentsInChildren<KeysStoreView>());
				AppStoreItemView[] packages = keysStore.GetComponentsInChildren<AppStoreItemView>();
				Assert.Equal(new[] { "KeysStorePackageRegular", "KeysStorePackageSpecial" }, packages.Select(p => p.transform.parent.GetChild(0).name.Replace("(Clone)", "")));
				Assert.Equal(new[] { "10", "30" }, packages.Select(p => p.transform.Find("Price").GetComponent<FontController>().text));

				packages[1].OnBuyButtonPressed();
				Engine.Run(5);

				Assert.Equal(20, wallet.GetUserCurrency(kCash).Amount);
				Assert.Empty(events.ChangeEvents.ToArray().OfType<BuyCurrencyPackageChangeEventMessage>());
				// The coins store waits in the presentation queue behind the keys store.
				keysStore.GetComponent<Dialog>().Hide();
				Engine.Run(5);
				CurrencyStoreView coinsStore = Assert.Single(canvas.GetComponentsInChildren<CurrencyStoreView>());
				Assert.Equal(new[] { true, false, false }, new[] { "Coins", "Gems", "Tickets" }.Select(page => coinsStore.transform.Find("Pages/" + page).gameObject.activeSelf));
				coinsStore.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
			}
			finally
			{
				wallet.Dispose();
				Engine.Reset();
			}
		}
	}
}
