/*
 * Checks that AppStoreItemViewController's buy button passes its item to the press callback only
 * while no purchase is pending; the callback here just records what it receives.
 */
using System.Collections.Generic;
using Belsavel.CurrencyShop;
using Belsavel.Game;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class AppStoreItemTests
	{
		[Fact]
		public void TheBuyButtonHandsOverTheItemButNotWhileAPurchaseIsPending()
		{
			Engine.Reset();
			var pressed = new List<ICurrencyShopItem>();
			var item = new AppStoreItemViewController(new GameObject("Slot"), NullPowerUpPackage.Instance, NullPowerUpPackage.Instance,
				"PowerUpStorePackageRegular", "x{0}", pressed.Add, string.Empty);

			item.HandlePurchasePending();
			item.OnBuyButtonPressed();
			Assert.Empty(pressed);

			item.HandlePurchaseComplete();
			item.OnBuyButtonPressed();
			// Both package arguments are the same NullPowerUpPackage instance, so Assert.Same
			// holds whichever one the controller hands over, and Single proves the earlier pending
			// press added nothing.
			Assert.Same(NullPowerUpPackage.Instance, Assert.Single(pressed));
		}
	}
}
