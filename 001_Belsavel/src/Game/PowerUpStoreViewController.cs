/*
 * Drives the power-up store dialog, which has two collections: the user's power-up inventory and
 * the purchasable packages. The constructor fetches both lists. When the dialog begins to show,
 * PowerUpStoreView calls PresentPowerUpInventoryList and PresentPowerUpPackageList, which store
 * the containers the collections need and then refresh them. Pressing a package runs the purchase
 * flow. It records the item, marks every store item pending and starts the purchase. The success,
 * error or cancel callback, or the confirmation dialog being dismissed, then marks the items
 * complete again. Dismissing the dialog clears both collections and detaches every subscription.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.PowerUps;
using System.Collections.Generic;
using Belsavel.Game.Social;
using Belsavel.CurrencyShop;
using TransitionController = Belsavel.Game.CurrencyShop.TransitionController;
using Belsavel.S8Log;
using System;

namespace Belsavel.Game
{
    /// <summary>
    /// View controller for Power Up Store UI.
    /// Built as a pseudo collection view controller where inventory is one collection,
    /// and packages are another.
    /// Inventory has not form refresh-ability.
    /// Packages do have form refreshability (necessary for store-frontend permutations)
    /// </summary>
    public class PowerUpStoreViewController : IPowerUpStoreViewDelegate, ISocialRequestItemProvider, 
                        IViewControllerCollectionDelegate<AppStoreItemViewController>,
                        IViewControllerCollectionDelegate<PowerUpInventoryItemViewController>,
                        IViewEventSubscriber, IViewDismissSubscriber
    {
        //
        //  Constants
        //
        
        /// <summary>
        /// Display power up reward view after small delay to give purchase confirmation time to run through.
        /// </summary>
        const float kDisplayPowerUpRewardViewDelay = 0.5f;
        
        //   Tracking constant(s)
        private const string kViewNameForTracking = "PowerupMarketView";
        /// <summary>
        /// Passed together with the view name to the page-view and purchase tracking calls.
        /// </summary>
        private const string kChannelNameForTracking = "BuyPowerups";
        
        //   Layout file reference constant(s)
        private const string kPowerUpStoreRegularPrefabName = "PowerUpStorePackageRegular";
        /// <summary>
        /// Used only for the slot at the last index of the view's package slots.
        /// </summary>
        private const string kPowerUpStoreSpecialPrefabName = "PowerUpStorePackageSpecial";

        //
        // Instance variables
        //

        private GameObject _powerUpInventoryContainer;
        /// <summary>
        /// Package slots supplied by the view; slot at index i shows package at index i of
        /// _powerUpPackageList.
        /// </summary>
        private List<GameObject> _powerUpItemViews;

        /// <summary>
        /// Replaced with a fresh fetch on every inventory refresh; its indexes line up with the
        /// inventory collection.
        /// </summary>
        private List<PowerUpAmount> _powerUpInventoryList;
        /// <summary>
        /// Fetched only in the constructor; nothing in this class fetches it again.
        /// </summary>
        private List<IPowerUpPackage> _powerUpPackageList;
        
        /// <summary>
        /// Each collection calls back into the explicit interface implementations below for its
        /// count and its elements.
        /// </summary>
        private ViewControllerCollection<PowerUpInventoryItemViewController> _inventoryViewControllerCollection;
        private ViewControllerCollection<AppStoreItemViewController> _storeItemViewControllerCollection;

        /// <summary>
        /// Kept so OnViewDismiss can detach the dismiss handler if the confirmation is still open.
        /// </summary>
        private PurchaseConfirmationViewController _purchaseConfirmationController;
        /// <summary>
        /// Item of the latest purchase; all purchase callbacks read it, and a new purchase press
        /// overwrites it.
        /// </summary>
        private ICurrencyShopItem _purchasedPowerUp;
        
        public PowerUpStoreViewController()
        {
            //  Initial fetch of the inventory and packages
            _powerUpInventoryList = PowerUpManager.Instance.GetUserPowerUpListDisplay();
            _powerUpPackageList = GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>.Instance.StorePowerUpPackages;
            
            //  Inventory items do not have refresh-ability
            _inventoryViewControllerCollection = new ViewControllerCollection<PowerUpInventoryItemViewController>(this);
            
            //  Store items do have refresh-ability
            _storeItemViewControllerCollection = new ViewControllerCollection<AppStoreItemViewController>(this);
        }
        
        //
        // MARK: Collection Delegate Implementation
        //

        PowerUpInventoryItemViewController IViewControllerCollectionDelegate<PowerUpInventoryItemViewController>.MakeViewController(int index)
        {
            // The container must already be set by PresentPowerUpInventoryList; a tap on any
            // inventory item opens the info dialog.
            PowerUpInventoryItemViewController viewController = new PowerUpInventoryItemViewController(_powerUpInventoryContainer, OpenPowerUpInfoDialog);
            PowerUpAmount powerUpAmount = _powerUpInventoryList[index];
            viewController.Configure(new PowerUpInventoryItemConfig
            {
                powerUpImage = powerUpAmount.powerUp.StoreThumbnail,
                powerUpCount = powerUpAmount.amount.ToString()
            });
            return viewController;
        }

        /// <summary>
        /// Same config as MakeViewController, so a reused controller shows the current thumbnail
        /// and amount for its index.
        /// </summary>
        void IViewControllerCollectionDelegate<PowerUpInventoryItemViewController>.ConfigureViewController(PowerUpInventoryItemViewController viewController, int index)
        {
            PowerUpAmount powerUpAmount = _powerUpInventoryList[index];

            viewController.Configure(new PowerUpInventoryItemConfig
            {
                powerUpImage = powerUpAmount.powerUp.StoreThumbnail,
                powerUpCount = powerUpAmount.amount.ToString()
            });
        }

        int IViewControllerCollectionDelegate<PowerUpInventoryItemViewController>.PoolCount
        {
            get
            {
                return _powerUpInventoryList.Count;
            }
        }

        /// <summary>
        /// The special prefab goes to the last slot, not the last package. With 4 slots and 4
        /// packages, indexes 0 to 2 are regular and index 3 is special. With 3 packages and 4
        /// slots, PoolCount is 3, so index 3 is never made and no special slot appears.
        /// </summary>
        AppStoreItemViewController IViewControllerCollectionDelegate<AppStoreItemViewController>.MakeViewController(int index)
        {
            //  Power Up Spotlight (special viewType) only happens when we reach end of the item view list
            string itemViewPrefabName = (index != (_powerUpItemViews.Count - 1)) ?
                kPowerUpStoreRegularPrefabName : kPowerUpStoreSpecialPrefabName;
            
            // The same package is passed for two constructor arguments, and OnPurchasePressed is
            // the purchase callback for every store item.
            AppStoreItemViewController viewController = new AppStoreItemViewController(
                _powerUpItemViews[index], _powerUpPackageList[index], _powerUpPackageList[index],
                itemViewPrefabName, AppSharedStrings.PackageItemAmountFormat, OnPurchasePressed, string.Empty);
            
            return viewController;
        }

        /// <summary>
        /// Left empty: each store item receives all of its data at construction in
        /// MakeViewController.
        /// </summary>
        void IViewControllerCollectionDelegate<AppStoreItemViewController>.ConfigureViewController(AppStoreItemViewController viewController, int index)
        {
        }

        int IViewControllerCollectionDelegate<AppStoreItemViewController>.PoolCount
        {
            get
            {
                // Taking the smaller count keeps both lists in range: 5 packages and 3 slots give
                // 3 items.
                return System.Math.Min(_powerUpPackageList.Count, _powerUpItemViews.Count);
            }
        }

        //
        // MARK: ISocialRequestItemProvider Implementation
        //

        public int SocialRequestItemId
        {
            get
            {
                // This id is also the one passed when checking how many ask-for-help requests are
                // left.
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.FbGiftPowerUpItemId;
            }
        }

        public string SocialRequestItemName
        {
            get
            {
                // The store header string serves as the item name, for example in the
                // limit-reached message.
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("BOOSTS_STORE_DIALOG:HEADER");
            }
        }

        public string SocialRequestItemImage
        {
            //  NOTE: Hardcoded to boosts_crate. Could have been string from model.
            get
            {
                return "boost_crate_150x150.png";
            }
        }

        //
        // MARK: Static Utility Methods
        //

        public static void Present(PowerUpStoreViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            // Queues ShowView with the presentation manager; by default it is shown at once.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        //
        // MARK: View Controller ViewManager Logic Overrides
        //

        private void ShowView()
        {
            // The snapshot step runs before the dialog is created, and the dialog then gets a
            // SnapshotRemovalBehavior component.
            MainCanvasSnapshotter.PauseAndDisplay();

            // The dialog may be reused, so the delegate is set again on every show.
            ViewManager.ReuseOrCreate<ReusableDialog>(ViewManagerRegistry.MainViewManager, "PowerUpStoreDialog", reusableDialog =>
            {
                var view = reusableDialog.GetComponent<PowerUpStoreView>();
                view.Configure(new PowerUpStoreViewConfig
                {
                    PowerUpStoreViewDelegate = this
                });                

                reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                // This subscription makes OnViewDismiss arrive; OnViewDismiss removes it again.
                reusableDialog.SubscribeToViewEvents(this);
                reusableDialog.Show();

                // A page view is tracked each time the dialog is shown.
                S8LogIAPTracker.TrackPageView(kViewNameForTracking, kChannelNameForTracking);
            });
        }

        //
        // MARK: Inventory List
        //
        
        private void RefreshPowerUpInventory()
        {
            _powerUpInventoryList = PowerUpManager.Instance.GetUserPowerUpListDisplay();
            // The refresh makes or reconfigures inventory items through the delegate methods
            // above, using the freshly fetched list.
            _inventoryViewControllerCollection.Refresh();
        }
        
        /// <summary>
        /// Updates only items that already exist and whose power-up id is a key in the reward
        /// dictionary. With rewards {3: 2}, if inventory index 1 holds id 3, only that item gets
        /// the new total, with animation. The loop follows the collection's count and reads the
        /// list at the same index.
        /// </summary>
        private void RefreshRewardedPowerUpInventory(Dictionary<int, int> powerUpRewardDictionary)
        {
            _powerUpInventoryList = PowerUpManager.Instance.GetUserPowerUpListDisplay();
            
            for(int index = 0; index < _inventoryViewControllerCollection.Count; index++)
            {
                PowerUpAmount powerUpAmount = _powerUpInventoryList[index];
                int powerUpId = powerUpAmount.powerUp.PowerUpId;
                if(!powerUpRewardDictionary.ContainsKey(powerUpId))
                {
                    continue;
                }
                
                string amount = powerUpAmount.amount.ToString();
                _inventoryViewControllerCollection[index].RefreshAmountWithAnimation(amount);
            }
        }

        //
        // MARK: Packages List
        //

        private void RefreshHandlePurchasePending()
        {
            for (int index = 0; index < _storeItemViewControllerCollection.Count; index++)
            {
                // Every store item is flagged, not only the one pressed, for as long as a purchase
                // is in progress.
                _storeItemViewControllerCollection[index].HandlePurchasePending();
            }
        }

        private void RefreshHandlePurchaseComplete()
        {
            for (int index = 0; index < _storeItemViewControllerCollection.Count; index++)
            {
                _storeItemViewControllerCollection[index].HandlePurchaseComplete();
            }
        }

        /// <summary>
        /// Called when the view has been dismissed, used for teardown
        /// </summary>
        /// <param name="view">The view that was dismissed</param>
        public void OnViewDismiss(GameObject view)
        {
            // Teardown clears both collections, takes ShowView off the presentation queue and
            // removes the view-event subscription.
            _inventoryViewControllerCollection.Clear();
            _storeItemViewControllerCollection.Clear();
            ViewPresentationManager.Instance.Remove(ShowView);
            view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
            
            if (_purchaseConfirmationController != null)
            {
                // Detached so a confirmation closing after the store is gone does not call
                // HandleOnConfirmationViewDismissed.
                _purchaseConfirmationController.OnViewDismissed -= HandleOnConfirmationViewDismissed;
            }
            
        }

        //
        // MARK: Presentation
        //

        public void PresentPowerUpInventoryList(GameObject inventoryContainer)
        {
            // Stores the container before the refresh, because making inventory items reads it.
            _powerUpInventoryContainer = inventoryContainer;
            RefreshPowerUpInventory();
        }

        public void PresentPowerUpPackageList(List<GameObject> packageItemViews)
        {
            // The slots must be set before the refresh, since PoolCount and MakeViewController
            // read them.
            _powerUpItemViews = packageItemViews;
            _storeItemViewControllerCollection.Refresh();
        }

        //
        // MARK: UI button onClick handling
        //
        
        public void OpenPowerUpInfoDialog()
        {
            // A new info controller is made for each press.
            PowerUpInfoViewController.Present(new PowerUpInfoViewController(), ViewPresentation.Immediate);
        }

        public void OpenSocialItemRequestDialog()
        {
            // Checks run in order: connection, then request limit, then friends. The first check
            // that fails shows its own dialog and stops.
            if (!FacebookManager.Instance.IsConnected())
            {
                OpenFbConnectDialog();
                return;
            }

            // A count of zero or less means no more requests can be sent for this item.
            if (AppRequestManagerFactory.GetManager().GetNumAskForHelpSendRequestsAllowed(SocialRequestItemId) <= 0)
            {
                OpenLimitReachedErrorDialog();
                return;
            }

            List<IFBUserProfile> availablePlayingFriends = FBGiftingModel.Instance.AvailableFriendsPlayingGame();
            if (availablePlayingFriends.IsEmpty())
            {
                OpenYouHaveNoFriendsErrorDialog();
                return;
            }

            var socialRequestController = new SocialRequestViewController(this, availablePlayingFriends);
            SocialRequestViewController.Present(socialRequestController, ViewPresentation.Immediate);
        }

        private void OpenFbConnectDialog()
        {
            // Passed to the message dialog, which holds it as an action that starts the Facebook
            // login.
            Action fbLoginAction = () => {
                FacebookManager.Instance.Login();
            };

            MessageViewController controller = new MessageViewController(
                AppSharedStrings.GeneralErrorMessageHeader, 
                AppSharedStrings.SocialAppRequestFbNotConnectedBody, 
                "FacebookMessageDialog",
                null,
                null,
                fbLoginAction,
                null,
                true);
            
            MessageViewController.Present(controller, ViewPresentation.Immediate);
        }

        private void OpenLimitReachedErrorDialog()
        {
            MessageViewController controller = new MessageViewController(
                AppSharedStrings.GeneralErrorMessageHeader,
                string.Format(AppSharedStrings.SocialAppRequestLimitReachedBody, SocialRequestItemName),
                "MessageDialog");
            
            MessageViewController.Present(controller, ViewPresentation.Immediate);
        }

        private void OpenYouHaveNoFriendsErrorDialog()
        {
            MessageViewController controller = new MessageViewController(
                AppSharedStrings.GeneralErrorMessageHeader,
                AppSharedStrings.SocialAppRequestNoFriendsBody,
                "MessageDialog",
                AppSharedStrings.GeneralTextContinue);
            
            MessageViewController.Present(controller, ViewPresentation.Immediate);
        }

        //
        // MARK: Purchase Handling
        //

        private void OnPurchasePressed(ICurrencyShopItem item)
        {
            // The item is stored and the pending state is set before Purchase, because the
            // callbacks read _purchasedPowerUp.
            _purchasedPowerUp = item;
            RefreshHandlePurchasePending();
            
            item.Purchase(PurchaseSuccessCallback, PurchaseErrorCallback, PurchaseCancelCallback);
        }
        
        private void PurchaseSuccessCallback(string sucessMsg)
        {
            //  Possibly on-boarding purchases means it may not be a power-up package
            IPowerUpPackage package = _purchasedPowerUp as IPowerUpPackage;
            // If the item is not a power-up package, the whole inventory is refetched, the
            // confirmation is shown at once and the purchase is tracked with price 0 and currency
            // "Unknown".
            if(package == null)
            {
                RefreshPowerUpInventory();
                DisplayPurchaseConfirmationView(false);
                S8LogIAPTracker.TrackPurchase(kViewNameForTracking, 0, "Unknown", true, _purchasedPowerUp.ItemId);
                return;
            }

            // For a package, only the rewarded entries are refreshed with animation, and the
            // confirmation follows after the 0.5 second delay.
            RefreshRewardedPowerUpInventory(package.GetLastPurchasedPowerupRewards());
            CoroutineHelper.DoAfterDelay(kDisplayPowerUpRewardViewDelay, DisplayPurchaseConfirmationView);
            S8LogIAPTracker.TrackPurchase(kViewNameForTracking, _purchasedPowerUp.Price, _purchasedPowerUp.PriceCurrencyName, true, _purchasedPowerUp.ItemId);
        }

        private void PurchaseErrorCallback(string errorMsg)
        {
            // A failed purchase opens the currency store for the cash currency, then restores the
            // store items and tracks the failure.
            var onDismissDialogView = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.CashCurrencyId);
            CurrencyStoreViewController.Present(onDismissDialogView, ViewPresentation.Immediate);

            RefreshHandlePurchaseComplete();
            S8LogIAPTracker.TrackPurchase(kViewNameForTracking, _purchasedPowerUp.Price, _purchasedPowerUp.PriceCurrencyName, false, _purchasedPowerUp.ItemId);
        }

        private void PurchaseCancelCallback()
        {
            // Cancelling only restores the store items; nothing is tracked.
            RefreshHandlePurchaseComplete();
        }
        
        private void DisplayPurchaseConfirmationView(bool coroutineStopped)
        {
            // The description fills the format string with reward amount, price and currency name;
            // the coroutineStopped argument is not read here.
            PurchaseConfirmationItemViewConfig config = new PurchaseConfirmationItemViewConfig
             {
                 description = string.Format(AppSharedStrings.PowerUpPurchaseDescription, 
                                            _purchasedPowerUp.RewardAmount.ToString(),
                                            _purchasedPowerUp.Price.ToString(),
                                            _purchasedPowerUp.PriceCurrencyName),
                 itemImage = _purchasedPowerUp.Image,
                 amount = _purchasedPowerUp.RewardAmount.ToString()
             };
            
            _purchaseConfirmationController = new PurchaseConfirmationViewController(config);
            // The pending state ends only when this confirmation closes, through
            // HandleOnConfirmationViewDismissed.
            _purchaseConfirmationController.OnViewDismissed += HandleOnConfirmationViewDismissed;
            PurchaseConfirmationViewController.Present(_purchaseConfirmationController, ViewPresentation.Immediate);
        }
        
        private void HandleOnConfirmationViewDismissed()
        {
            // The handler detaches itself and drops the reference before restoring the store
            // items, so OnViewDismiss has nothing left to detach.
            _purchaseConfirmationController.OnViewDismissed -= HandleOnConfirmationViewDismissed;
            _purchaseConfirmationController = null;
            RefreshHandlePurchaseComplete();
        }
    }
}
