/*
 * Opens the keys store info dialog on a bare main canvas and checks that it closes fully, leaving
 * the view presentation queue idle so later dialogs are not held behind it.
 */
using Belsavel.Game;
using Belsavel.Game.CurrencyShop;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class KeysStoreInfoTests
	{
		[Fact]
		public void TheKeysStoreInfoButtonShowsTheInfoDialogAndClosingItFreesThePresentationQueue()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			// Marking the canvas as the main view manager gives the dialog a place to appear, and
			// that is where GetComponentsInChildren looks for it.
			canvas.isMainViewManager = true;

			new KeysStoreViewController().OpenKeysInfoDialog();
			Engine.Run(2);

			Dialog info = Assert.Single(canvas.GetComponentsInChildren<Dialog>());
			// StartsWith allows for a suffix on the instance name.
			Assert.StartsWith("KeysStoreInfoDialog", info.name);
			info.Hide();
			Engine.Run(2);
			Assert.False(info.gameObject.activeInHierarchy);
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}
	}
}
