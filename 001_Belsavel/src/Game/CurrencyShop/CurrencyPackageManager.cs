/*
 * Serves a sorted shop item array and a discount map for a requested currency through callbacks.
 * The favor currency, compared against the shared constants, is served from the store product list
 * fetched through a request; any other currency is served synchronously from a currency package
 * list created when the game context initialises this model. Both paths sort by reward amount
 * ascending before calling back.
 */
using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.LorreNo;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.CurrencyShop
{
    /// <summary>
    /// Manages getting instances of LocalCurrencyPackages.
    /// </summary>
    public class CurrencyPackageManager : Singleton<CurrencyPackageManager>, IGameContextModel
    {
        public delegate void CurrencyPackageManagerSuccess(ICurrencyShopItem[] shopItems, ICurrencyShopItemDiscountMap discountMap);
        public delegate void CurrencyPackageManagerError(string errorMessage);

        private CurrencyPackageList _currencyPackageList;

        public CurrencyPackageManager()
        {
        }

        /// <summary>
        /// Retrieves Icon/Price pairs for a server requested AppItemList.
        /// </summary>
        public void GetCurrencyShopItems(int currencyId, CurrencyPackageManagerSuccess successCallback, CurrencyPackageManagerError errorCallback)
        {
            // Favor currency id is read from the shared constants model on each call.
            if (currencyId == GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId)
            {
                GetFavorCurrencyShopItems(successCallback, errorCallback);
            }
            else
            {
                GetSoftCurrencyShopItems(currencyId, successCallback, errorCallback);
            }
        }

        private void GetFavorCurrencyShopItems(CurrencyPackageManagerSuccess successCallback, CurrencyPackageManagerError errorCallback)
        {
            // Results arrive through the request's success or failure callback; failure gets one
            // fixed message.
            Singleton<StoreProductManager>.Instance.RequestStoreProductList(productList =>
                {
                    IList<ICurrencyShopItem> favorPackages = productList
                        .GetWhereEnumerable((storeProduct) => storeProduct.IsFavorPackage)
                        .Select<IStoreProduct, ICurrencyShopItem>((storeProduct) => new FavorPackage(storeProduct));

                    ICurrencyShopItemDiscountMap discountMap = new FavorPackageDiscountMap(favorPackages);

                    // Sorting uses the map's merged list, not the raw favor packages.
                    List<ICurrencyShopItem> shopItemList = discountMap.GetMergedDiscountedElements();
                    ICurrencyShopItem[] shopItemArray = SortCurrencyShopItems(shopItemList);

                    successCallback(shopItemArray, discountMap);
                },
                () =>
                {
                    errorCallback("Invalid IAP request sent to the server.");
                },
                false);
        }

        private void GetSoftCurrencyShopItems(int currencyId, CurrencyPackageManagerSuccess successCallback, CurrencyPackageManagerError errorCallback)
        {
            // Null until InitGameContextModel runs, so a request before initialisation reports an
            // error instead of throwing.
            if (_currencyPackageList == null)
            {
                errorCallback("Currency Package List not found.");
                return;
            }

            // Filters on reward currency only, so packages costing any currency are included.
            List<ICurrencyShopItem> shopItemList = _currencyPackageList.GetCurrencyShopItems(currencyId);
            // Sorting is in place on the same list, so the discount map built next receives it
            // already ordered.
            ICurrencyShopItem[] shopItemArray = SortCurrencyShopItems(shopItemList);
            ICurrencyShopItemDiscountMap discountMap = new SoftCurrencyDiscountMap(shopItemList);

            successCallback(shopItemArray, discountMap);
        }

        private ICurrencyShopItem[] SortCurrencyShopItems(List<ICurrencyShopItem> shopItemList)
        {
            // Ascending by reward, e.g. rewards 500, 100, 1000 become 100, 500, 1000; ties keep no
            // guaranteed order.
            shopItemList.Sort((x, y) => x.RewardAmount.CompareTo(y.RewardAmount));
            return shopItemList.ToArray();
        }

        #region IGameContextModel

        public void InitGameContextModel(IGameContextController gcController)
        {
            // Name, required flag and cache type are all set before the list is handed to the
            // controller.
            _currencyPackageList = new CurrencyPackageList();
            _currencyPackageList.PropertyName = "CurrencyPackageList";
            _currencyPackageList.Optional = false;
            _currencyPackageList.CacheType = CacheDataType.SDV;
            _currencyPackageList.InitGameContextModel(gcController);
        }

        #endregion
    }
}
