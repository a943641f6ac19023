/*
 * Drives the bundle pack pop-up from request to purchase. Present checks that the manager allows a
 * bundle and requests both store products, then queues ShowView with the presentation manager.
 * ShowView reuses or creates the dialog, configures its view from manager data and subscribes to
 * its events. Show-begin refreshes the item collection, for which this class supplies the count
 * and item controllers; dismissal clears it and unsubscribes. A buy tap shows a processing
 * overlay, and each purchase outcome removes it.
 */
using System;
using Belsavel.CurrencyShop;
using Belsavel.DisplayNotice;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.S8Log;
using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
	public class BundlePackViewController : INoticeViewController, IViewControllerCollectionDelegate<BundlePackItemViewController>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		BundlePackView _bundlePackView;
		Callback _purchaseCallback;
		/// <summary>
		/// When false, every failure path is silent.
		/// </summary>
		bool _showErrorDialog;
		ViewControllerCollection<BundlePackItemViewController> _itemViewControllerCollection;

		/// <summary>
		/// Both events start with an empty delegate, so raising them with no subscribers does not
		/// hit null.
		/// </summary>
		public static event System.Action OnBundlePackDialogShown = delegate { };
		public static event System.Action OnBundlePackDialogHidden = delegate { };

		/// <summary>
		/// No purchase callback and no error dialogs.
		/// </summary>
		public BundlePackViewController() : this(null, false) { }

		public BundlePackViewController(Callback purchaseCallback, bool showErrorDialog)
		{
			_purchaseCallback = purchaseCallback;
			_showErrorDialog = showErrorDialog;
			// This controller is the collection's delegate, supplying PoolCount and the item
			// controllers.
			_itemViewControllerCollection = new ViewControllerCollection<BundlePackItemViewController>(this);
		}

		public void Present(ViewPresentation type)
		{
			if (!BundlePacksManager.Instance.ShouldShowBundlePack())
			{
				return;
			}

			BundlePacksManager.Instance.RequestProducts(
				(product, baseProduct) =>
				{
					if (product == null)
					{
						ShowErrorDialogIfNeeded("Store product doesn't exist: " + BundlePacksManager.Instance.ProductId);
						return;
					}

					// Both products are required because ShowView reads the base product's price
					// as the old price and the product's price as the new one.
					if (baseProduct == null)
					{
						ShowErrorDialogIfNeeded("Store product doesn't exist: " + BundlePacksManager.Instance.OldProductId);
						return;
					}

					// Queued rather than shown directly; OnViewDismiss removes the same ShowView
					// entry.
					ViewPresentationManager.Instance.Push(ShowView, type);
				},
				() =>
				{
					ShowErrorDialogIfNeeded("Failed to request storeproducts");
					return;
				}
			);
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();

			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("BundlePackDialog", (dialog) =>
			{
				// Event
				OnBundlePackDialogShown();

				// Data
				_bundlePackView = dialog.gameObject.GetComponent<BundlePackView>();
				// The base product's PriceString becomes OldPriceText, so a non-empty price there
				// gives the sale layout in the view.
				_bundlePackView.Configure(new BundlePackConfig()
				{
					controller = this,
					TimeLeft = BundlePacksManager.Instance.TimeLeft,
					ShouldShowTimer = BundlePacksManager.Instance.ShouldShowTimer,
					LabelInPlaceOfTimer = BundlePacksManager.Instance.LabelInPlaceOfTimer,
					OldPriceText = BundlePacksManager.Instance.BaseProduct.PriceString,
					NewPriceText = BundlePacksManager.Instance.Product.PriceString,
					Title = BundlePacksManager.Instance.Title,
					DisplayedDiscount = BundlePacksManager.Instance.DisplayedDiscount
				});

				// GetOrAdd keeps a reused dialog from collecting duplicate behaviours.
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

				// UI
				dialog.SubscribeToViewEvents(this);
				dialog.Show();
			});
		}

		private void Dismiss()
		{
			// Clearing the reference makes a second Dismiss a no-op.
			if (_bundlePackView != null)
			{
				_bundlePackView.GetComponent<ReusableDialog>().Hide();
				_bundlePackView = null;
			}
		}

		public void OnViewShowBegin(GameObject view)
		{
			_itemViewControllerCollection.Refresh();
		}

		public void OnViewDismiss(GameObject view)
		{
			// Clears the items, removes ShowView from the presentation queue, raises the hidden
			// event and then unsubscribes from this view.
			_itemViewControllerCollection.Clear();
			ViewPresentationManager.Instance.Remove(ShowView);
			OnBundlePackDialogHidden();
			view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
		}

		public BundlePackItemViewController MakeViewController(int index)
		{
			// Uses the slot for this index, or the shared layout container when there is none.
			GameObject container = _bundlePackView.ItemContainerAtIndex(index); // return the container in which something should be placed
			if (container == null)
			{
				container = _bundlePackView.ItemContainer;
			}

			// Each item controller gets the item's PrefabName and the manager's shared touch
			// responder.
			BundlePackItemViewController itemViewController = new BundlePackItemViewController(container, BundlePacksManager.Instance.Items[index], BundlePacksManager.Instance.BundlePackItemTouchResponder, BundlePacksManager.Instance.Items[index].PrefabName);
			return itemViewController;
		}

		public void ConfigureViewController(BundlePackItemViewController viewController, int index)
		{
			viewController.BundlePackItem = BundlePacksManager.Instance.Items[index];
		}

		public int PoolCount
		{
			get
			{
				return BundlePacksManager.Instance.Items.Count;
			}
		}

		// INoticeViewController

		public void SetNoticeMessage(INoticeMessage inputMessage)
		{
			// Only logs a page view; the message itself is not used.
			S8LogIAPTracker.TrackPageView("BundlePackView", "BundlePopup", "NoticeScheduled", null);
		}

		public void OnBuyButtonTapped()
		{
			// The overlay is dismissed on each outcome: success, error and cancel.
			ProcessingViewController.Present(new ProcessingViewController(), ViewPresentation.Immediate);
			var bundlePackStoreProduct = new BundlePackStoreProduct(BundlePacksManager.Instance.Product);
			bundlePackStoreProduct.Purchase(
					(string result) =>
				{
					S8LogIAPTracker.TrackFavorPurchase("BundlePackView", BundlePacksManager.Instance.Product.ProductId, null, 0, null, true, 0, "ResponseReceived");
					BundlePacksManager.Instance.MarkUserBundlePackAsPurchased();

					// Do some custom reward giving
					if (_purchaseCallback != null)
						_purchaseCallback();

					ProcessingViewController.Dismiss();
					// Success closes the bundle dialog before the purchased screen is presented.
					Dismiss();
					BundlePackPurchasedViewController.Present(new BundlePackPurchasedViewController());
				},
				// error
				PurchaseErrorCallback,
				// cancelled
				CancelPurchaseCallback
			);
			// Logged after Purchase is called, with the store product's own id and price.
			S8LogIAPTracker.TrackFavorPurchase("BundlePackView", bundlePackStoreProduct.ProductId, null, bundlePackStoreProduct.Price, null, null, 0, "BuyClicked");
		}

		private void PurchaseErrorCallback(string result)
		{
			ProcessingViewController.Dismiss();
			// On error the bundle dialog stays open; only the overlay closes.
			ShowErrorDialogIfNeeded("Failed to purchase bundlepack: " + result);
			S8LogIAPTracker.TrackFavorPurchase("BundlePackView", BundlePacksManager.Instance.Product.ProductId, null, 0, null, false, 0, "ResponseReceived", result);
		}

		/// <summary>
		/// Shows the same localized failure dialog whatever the message says, and nothing when
		/// error dialogs are off.
		/// </summary>
		private void ShowErrorDialogIfNeeded(string assertMessage)
		{
			if (_showErrorDialog)
			{
				var messageController = new MessageViewController(AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), AppStrings.Instance.StringForKey("IAP:LOAD_PRODUCT_FAILURE"));
				MessageViewController.Present(messageController, ViewPresentation.Immediate);
			}
		}

		private void CancelPurchaseCallback()
		{
			ProcessingViewController.Dismiss();
			// Unlike the error path, a cancel also closes the bundle dialog.
			Dismiss();
			S8LogIAPTracker.TrackFavorPurchase("BundlePackView", BundlePacksManager.Instance.Product.ProductId, null, 0, null, false, 0, "ResponseReceived", "UserCancelled");
		}
	}
}
