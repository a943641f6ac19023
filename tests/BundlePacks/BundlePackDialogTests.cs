/*
 * Checks the bundle pack flow in a started app. The lobby's pack button leads to a dialog with
 * price and items. An unpaid store answer keeps everything in place, and a paid one ends the sale,
 * hides the button and dialog and shows the rewards view. Closing that view lets the next queued
 * presentation run.
 */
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
using Belsavel.Tests.Start;
using Belsavel.UI;
using Billing;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.BundlePacks
{
	public class BundlePackDialogTests
	{
		static string Label(Component view, string path)
		{
			// Reads the FontController text at a child path under the view.
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void ThePackOnSaleShowsItsHudButtonAndDialogAndOnlyAPaidPurchaseMarksItBoughtAndShowsItsRewards()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				BundlePackButton button = Object.FindObjectOfType<BundlePackButton>();
				// The HUD button shows its countdown while the pack is on sale.
				Assert.True(button.transform.Find("Timer/Countdown").gameObject.activeSelf);

				app.Press("LobbyHUDView/BundlePack", 5);
				BundlePackView dialog = Object.FindObjectOfType<BundlePackView>();
				Assert.Equal("Second bundle", Label(dialog, "Title"));
				Assert.Equal("$4.99", Label(dialog, "OldPrice/Label"));
				Assert.Equal("$2.99", Label(dialog, "NewPrice"));
				// Each item view shows its quantity, and this pack has one item of quantity 1.
				Assert.Equal(new[] { "x1" }, dialog.GetComponentsInChildren<BundlePackItemView>().Select(v => Label(v, "Quantity")));

				// The store answers unpaid: the dialog stays and the pack is still on sale.
				app.Press("BundlePackDialog/BuyButton", 5);
				Assert.True(dialog.gameObject.activeInHierarchy);
				Assert.True(BundlePacksManager.Instance.ShouldShowBundlePack());
				Assert.True(button.gameObject.activeSelf);

				// From here the store reports the product as paid.
				BillingStore.SetPurchaseResult("second_bundle", PurchaseResult.Paid);
				app.Press("BundlePackDialog/BuyButton", 10);

				// After the paid purchase, the manager no longer offers the pack.
				Assert.False(BundlePacksManager.Instance.ShouldShowBundlePack());
				Assert.False(button.gameObject.activeSelf);
				Assert.False(dialog.gameObject.activeInHierarchy);
				BundlePackPurchasedView purchased = Object.FindObjectOfType<BundlePackPurchasedView>();
				Assert.Equal(new[] { "x1" }, purchased.GetComponentsInChildren<BundlePackItemView>().Select(v => Label(v, "Quantity")));

				// Closing the rewards frees the presentation queue for the next view.
				app.Press("BundlePackPurchasedDialog/Close", 10);
				bool nextShown = false;
				// Pushing an Immediate presentation after Close shows whether the queue is free.
				ViewPresentationManager.Instance.Push(() => nextShown = true, ViewPresentation.Immediate);
				app.Frames(3);
				Assert.True(nextShown);
			}
		}
	}
}
