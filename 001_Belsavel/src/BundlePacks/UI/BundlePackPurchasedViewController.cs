/*
 * Shows the post-purchase dialog that lists the bundle pack's items. Present queues ShowView with
 * the presentation manager. ShowView pauses the main canvas behind a snapshot, reuses or creates
 * the dialog, adds back-button and snapshot-removal behaviours, subscribes to its view events and
 * shows it. When the dialog starts showing, the item collection is refreshed, and it calls
 * PoolCount, MakeViewController and ConfigureViewController to build one item controller per
 * manager item. The collection is cleared when hiding ends. On dismissal the queued entry is
 * removed, the confirm callback runs and the subscription is dropped.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using Belsavel.S8Log;

namespace Belsavel.BundlePacks.UI
{
    public class BundlePackPurchasedViewController: IViewControllerCollectionDelegate<BundlePackItemViewController>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
    {
        BundlePackPurchasedView _purchasedView;
        Action _confirmPositive;

        ViewControllerCollection<BundlePackItemViewController> _itemViewControllerCollection;

        public BundlePackPurchasedViewController(Action confirmPositiveCallback = null)
        {
            // A do-nothing default lets OnViewDismiss call the callback without a null check.
            _confirmPositive = confirmPositiveCallback ?? (() => { });
            _itemViewControllerCollection = new ViewControllerCollection<BundlePackItemViewController>(this);
        }

        #region Static Interface

        public static void Present(BundlePackPurchasedViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            // The pushed ShowView delegate is the one OnViewDismiss later removes from the
            // manager.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        #endregion

        #region View Control

        void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("BundlePackPurchasedDialog", (dialog) =>
                {
                    _purchasedView = dialog.gameObject.GetComponent<BundlePackPurchasedView>();

                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

                    dialog.SubscribeToViewEvents(this);
                    dialog.Show();
                });
        }

        public void Dismiss()
        {
            if (_purchasedView != null)
            {
                _purchasedView.GetComponent<ReusableDialog>().Hide();
                // Clearing the reference makes a second Dismiss do nothing.
                _purchasedView = null;
            }
        }

        #endregion

        #region IViewEventSubscriber

        public void OnViewShowBegin(GameObject view)
        {
            _itemViewControllerCollection.Refresh();
        }

        public void OnViewHideEnd(GameObject view)
        {
            _itemViewControllerCollection.Clear();
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewPresentationManager.Instance.Remove(ShowView);

            // Runs on every dismissal of the dialog, whatever closed it, including the back
            // button.
            _confirmPositive();

            // unsubscribe ourselves from the dialog
            view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
        }

        #endregion

        #region IViewControllerCollectionDelegate Methods

        public BundlePackItemViewController MakeViewController(int index)
        {
            // Item i goes into the i-th fixed slot if there is one, otherwise into the shared
            // layout container; for example, with two slots and three items, item 2 goes into
            // ItemContainer.
            var containerObject = _purchasedView.ItemContainerAtIndex(index);
            if (containerObject == null)
            {
                containerObject = _purchasedView.ItemContainer;
            }

            var controller = new BundlePackItemViewController(
                containerObject,
                BundlePacksManager.Instance.Items[index],
                BundlePacksManager.Instance.BundlePackItemTouchResponder,
                BundlePacksManager.Instance.Items[index].RewardPrefabName);

            return controller;
        }

        public void ConfigureViewController(BundlePackItemViewController viewController, int index)
        {
            // A reused controller is pointed at whatever item is now at this index.
            viewController.BundlePackItem = BundlePacksManager.Instance.Items[index];
        }

        public int PoolCount
        {
            get
            {
                // The manager's item count sets how many item controllers the collection builds.
                return BundlePacksManager.Instance.Items.Count;
            }
        }

        #endregion
    }
}
