/*
 * Loads the shop items for one currency and binds each to a package GameObject through a
 * ViewControllerCollection, which calls back into MakeViewController. It also runs the purchase
 * flow. Present calls ShowView, which requests the items from CurrencyPackageManager; the received
 * handler stores the items and the discount map, then refreshes the collection. A purchase press
 * shows a processing dialog, puts every item controller into its pending state and starts the
 * purchase. Success reloads the list and opens a confirmation dialog, and closing that dialog ends
 * the pending state. _purchasedItem and _purchaseConfirmationController carry state from the press
 * to the callbacks and to Dismiss.
 */
using System;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.Game.CurrencyShop;
using Belsavel.CurrencyShop;
using Belsavel.LorreNo;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.S8Log;
using Belsavel.Audio;
using UnityEngine;


namespace Belsavel.Game.CurrencyShop
{
    public struct CurrencyPackageCollectionViewControllerConfig
    {
        public ICurrencyPackageCollectionViewControllerDataSource vcDataSource;
        public ICurrencyPackageCollectionViewControllerDelegate vcDelegate;
        public List<GameObject> packageViews;

        public CurrencyPackageCollectionViewControllerConfig(ICurrencyPackageCollectionViewControllerDelegate vcDelegate, ICurrencyPackageCollectionViewControllerDataSource vcDataSource, List<GameObject> packageViews)
        {
            this.vcDataSource = vcDataSource;
            this.vcDelegate = vcDelegate;
            this.packageViews = packageViews;
        }
    }
    public class CurrencyPackageCollectionViewController : IConfigurable<CurrencyPackageCollectionViewControllerConfig>, IViewControllerCollectionDelegate<AppStoreItemViewController>
    {
        ViewControllerCollection<AppStoreItemViewController> _storeItemViewControllerCollection;
        /// <summary>
        /// Null until the first item response arrives, and replaced on each response after that.
        /// </summary>
        ICurrencyShopItem[] _currencyShopItems;
        ICurrencyShopItemDiscountMap _discountMap;
        List<GameObject> _currencyPackageViews;
        /// <summary>
        /// Set when a purchase is pressed and read later by the callbacks for tracking and for the
        /// confirmation text.
        /// </summary>
        ICurrencyShopItem _purchasedItem;
        /// <summary>
        /// Non-null from the time a confirmation dialog opens until that dialog is dismissed.
        /// </summary>
        PurchaseConfirmationViewController _purchaseConfirmationController;
        ICurrencyPackageCollectionViewControllerDataSource _dataSource;
        ICurrencyPackageCollectionViewControllerDelegate _delegate;

        public CurrencyPackageCollectionViewController(CurrencyPackageCollectionViewControllerConfig config)
        {   
            Configure(config); //dataSource, viewDelegate
            _storeItemViewControllerCollection = new ViewControllerCollection<AppStoreItemViewController>(this);
        }

        /// <summary>
        /// Returns 0 until both the item list and the package views exist, and otherwise the
        /// shorter of the two. For example, 6 items and 5 views give 5, so every index below it is
        /// valid in both.
        /// </summary>
        public int PoolCount
        {
            get
            {
                if (_currencyPackageViews == null || _currencyShopItems == null)
                {
                    return 0;
                }

                return Math.Min(_currencyShopItems.Length, _currencyPackageViews.Count);
            }
        }

        public static void Present(CurrencyPackageCollectionViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {        
            // The result comes back through the two handler methods rather than as a return value.
            Singleton<CurrencyPackageManager>.Instance.GetCurrencyShopItems(_dataSource.CurrencyId, HandleCurrencyShopItemsReceived, HandleCurrencyShopItemsError);
        }

        private void HandleCurrencyShopItemsReceived(ICurrencyShopItem[] shopItems, ICurrencyShopItemDiscountMap discountMap)
        {
            // MakeViewController reads both fields, so they are stored before the collection is
            // refreshed.
            _currencyShopItems = shopItems;
            _discountMap = discountMap;
            _storeItemViewControllerCollection.Refresh();

            S8LogIAPTracker.TrackPageView(_dataSource.ViewNameForTracking);
        }
        
        private void HandleCurrencyShopItemsError(string errorMessage)
        { 
        }

        public void Configure(CurrencyPackageCollectionViewControllerConfig config)
        {
            _dataSource = config.vcDataSource;
            _delegate = config.vcDelegate;
            _currencyPackageViews = config.packageViews;
        }

        /// <summary>
        /// If a confirmation dialog is still open, this detaches its dismissal handler and runs the
        /// completion cleanup directly, so the processing dialog closes and the item controllers
        /// leave their pending state without waiting for the dialog.
        /// </summary>
        public void Dismiss()
        {
            if (_purchaseConfirmationController != null)
            {
                _purchaseConfirmationController.OnViewDismissed -= HandleOnConfirmationViewDismissed;
                HandlePurchaseComplete();
            }

            _storeItemViewControllerCollection.Clear();
        }

        /// <summary>
        /// Drops the current item controllers and requests the item list again. A successful
        /// purchase calls this so the shown packages match the new state.
        /// </summary>
        protected void ReloadView()
        {
            _storeItemViewControllerCollection.Clear();

            ShowView();
        }

        //CollectionDelegate
        public AppStoreItemViewController MakeViewController(int index)
        {            
            // Only the last package view gets the special prefab, chosen by view count and not
            // item count. For example, with 5 views, index 4 is special and indexes 0 to 3 are
            // regular.
            var prefabName = index != (_currencyPackageViews.Count - 1) ? _dataSource.RegularPrefabName : _dataSource.SpecialPrefabName;

            ICurrencyShopItem element = _currencyShopItems[index];
            // The item controller displays the after-discount item and is also given the
            // before-discount one. With SoftCurrencyDiscountMap both are the element itself.
            ICurrencyShopItem elementBeforeDiscount = _discountMap.GetElementBeforeDiscount(element);
            ICurrencyShopItem elementAfterDiscount = _discountMap.GetElementAfterDiscount(element);

            var amountFormat = AppSharedStrings.CurrencyShopItemAmountFormat;

            // The package GameObject at the same index is bound to the item, and OnPurchasePressed
            // is handed over as the press callback.
            var viewController = new AppStoreItemViewController(_currencyPackageViews[index], elementAfterDiscount, elementBeforeDiscount, prefabName, amountFormat, OnPurchasePressed, _dataSource.AmountNumberFormat);
            return viewController;
        }

        public void ConfigureViewController(AppStoreItemViewController viewController, int index)
        {
        }

        private void OnPurchasePressed(ICurrencyShopItem item)
        {   
            // Stored before the purchase starts because the callbacks read it.
            _purchasedItem = item;
            // The processing dialog and pending state are set up before Purchase is called, so
            // they are already in place whatever callback comes back.
            HandlePurchasePending();

            if (IsPurchasedWithFavor(item))
            {
                item.Purchase(new Action<string>(PurchaseSuccessWithFavorCallback), new Action<string>(PurchaseErrorCallback), new Action(PurchaseCancelCallback));   
            }
            else 
            {
                item.Purchase(new Action<string>(PurchaseSuccessCallback), new Action<string>(PurchaseErrorCallback), new Action(PurchaseCancelCallback));           
            }
        }

        static bool IsPurchasedWithFavor(ICurrencyShopItem item)
        {
            // An exact, case-sensitive match on the price currency name picks the success path
            // that also plays the gem purchase sound.
            return item.PriceCurrencyName.Equals("Gems");
        }

        private void PurchaseSuccessWithFavorCallback(string successMsg)
        {
            Singleton<AudioController>.Instance.PlaySFX("purchase_with_gems", 1f, 0f);
            PurchaseSuccessCallback(successMsg);
        }        

        /// <summary>
        /// HandlePurchaseComplete is not called here. The item controllers stay pending until the
        /// confirmation dialog is dismissed or Dismiss runs.
        /// </summary>
        private void PurchaseSuccessCallback(string successMsg)
        {
            ReloadView();
            ProcessingViewController.Dismiss();
            DisplayPurchaseConfirmationView();
            TrackPurchase(true);
        }        

        /// <summary>
        /// Every purchase error is passed to the delegate as not enough currency for this
        /// collection's currency, whatever the message says.
        /// </summary>
        private void PurchaseErrorCallback(string errorMsg)
        {
            HandlePurchaseComplete();
            _delegate.HandleNotEnoughCurrency(_dataSource.CurrencyId);
            TrackPurchase(false);
        }

        private void PurchaseCancelCallback()
        {
            HandlePurchaseComplete();
        }

        /// <summary>
        /// Pairs with HandlePurchaseComplete: one opens the processing dialog and sets every
        /// current item controller pending, the other closes the dialog and releases those
        /// controllers.
        /// </summary>
        public void HandlePurchasePending()
        {
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);

            for (var index = 0; index < _storeItemViewControllerCollection.Count; index++)
            {
                _storeItemViewControllerCollection[index].HandlePurchasePending();
            }
        }

        public void HandlePurchaseComplete()
        {
            ProcessingViewController.Dismiss();

            for (var index = 0; index < _storeItemViewControllerCollection.Count; index++)
            {
                _storeItemViewControllerCollection[index].HandlePurchaseComplete();
            }
        }

        /// <summary>
        /// Purchases of any currency other than the favor currency are tracked with price data
        /// only. For the favor currency, the product ids of every listed item are sent as well.
        /// </summary>
        private void TrackPurchase(bool success)
        {
            if (_dataSource.CurrencyId != GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId)
            {
                S8LogIAPTracker.TrackPurchase(_dataSource.ViewNameForTracking, _purchasedItem.Price, _purchasedItem.PriceCurrencyName, success);
                return;
            }            

            var productIdList = _currencyShopItems.Select(shopItem => shopItem.ProductId);
            S8LogIAPTracker.TrackFavorPurchase(_dataSource.ViewNameForTracking, _purchasedItem.ProductId, productIdList, _purchasedItem.Price, _purchasedItem.PriceCurrencyName, success);
        }

        private void DisplayPurchaseConfirmationView()
        {
            // The data source's format string receives the reward amount, the price string and the
            // price currency name as arguments 0, 1 and 2.
            var config = new PurchaseConfirmationItemViewConfig()
            {
                description = string.Format(_dataSource.CurrencyItemPurchaseDescription, _purchasedItem.RewardAmount.ToString(), _purchasedItem.PriceString, _purchasedItem.PriceCurrencyName),
                itemImage = _purchasedItem.Image,
                amount = _purchasedItem.RewardAmount.ToString()
            };

            _purchaseConfirmationController = new PurchaseConfirmationViewController(config);
            // The handler is attached before Present, so a dismissal right after presentation
            // still reaches it.
            _purchaseConfirmationController.OnViewDismissed += HandleOnConfirmationViewDismissed;
            PurchaseConfirmationViewController.Present(_purchaseConfirmationController, ViewPresentation.Immediate);
        }

        private void HandleOnConfirmationViewDismissed()
        {
            // Nulling the field keeps a later Dismiss from running the completion cleanup a second
            // time.
            _purchaseConfirmationController.OnViewDismissed -= HandleOnConfirmationViewDismissed;
            _purchaseConfirmationController = null;
            HandlePurchaseComplete();
        }

    }    
}
