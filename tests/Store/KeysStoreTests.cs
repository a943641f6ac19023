/*
 * Walks the keys store end to end in a StartedApp. It opens the store from the lobby HUD, reads
 * the two gem-priced packages and the info text, and buys one package the player can pay for. It
 * then fails on one the player cannot pay for and lands in the coins store after closing. The
 * wallet is the app's own currency manager, read by currency id.
 */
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
		/// <summary>
		/// These are the currency ids the wallet keys its balances by: 2 for gems and 4 for keys.
		/// </summary>
		const int kGems = 2;
		const int kKeys = 4;

		[Fact]
		public void The_keys_button_opens_the_keys_store_where_gems_buy_keys_and_a_package_the_player_cannot_afford_opens_the_coins_store()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/Keys", 5);
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				KeysStoreView keysStore = Object.FindObjectOfType<KeysStoreView>();
				AppStoreItemView[] packages = keysStore.GetComponentsInChildren<AppStoreItemView>();
				// Package views are read in hierarchy order, regular before special, and their
				// Price labels show the gem costs 4 and 50.
				Assert.Equal(new[] { "KeysStorePackageRegular", "KeysStorePackageSpecial" }, packages.Select(p => p.name).ToArray());
				Assert.Equal(new[] { "4", "50" }, packages.Select(p => p.transform.Find("Price").GetComponent<FontController>().text));
				// Its Info tells what keys are for.
				app.Press("KeysStoreDialog/Info", 5);
				Assert.Equal("Keys open the chests you win in your rounds. Buy them with gems, or ask your friends for some!", GameObject.Find("MainCanvas/KeysStoreInfoDialog/Body").GetComponent<UnityEngine.UI.Text>().text);
				app.Press("KeysStoreInfoDialog/CloseButton", 5);

				app.Press("KeysStorePackageRegular/Buy", 5);
				Assert.Equal(7, wallet.GetUserCurrency(kKeys).Amount);
				Assert.Equal(16, wallet.GetUserCurrency(kGems).Amount);
				// With 16 gems left, the special package at 50 cannot be paid, so keys stay at 7
				// and the change-event list still holds only the regular package's purchase.
				app.Press("KeysStorePackageSpecial/Buy", 5);
				Assert.Equal(7, wallet.GetUserCurrency(kKeys).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<BuyCurrencyPackageChangeEventMessage>());

				// The coins store (the keys store always sends there) waits in the presentation queue behind the keys store.
				app.Press("KeysStoreDialog/Close", 5);
				CurrencyStoreView coinsStore = Object.FindObjectOfType<CurrencyStoreView>();
				// The coins store opens on its Coins page, with the Gems and Tickets pages hidden.
				Assert.Equal(new[] { true, false, false }, new[] { "Coins", "Gems", "Tickets" }.Select(page => coinsStore.transform.Find("Pages/" + page).gameObject.activeSelf));
				app.Press("CurrencyStoreDialog/Close");
			}
		}
	}
}
