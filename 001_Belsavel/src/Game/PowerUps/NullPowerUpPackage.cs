/*
 * Stands in for a power-up package and also serves as a currency shop item, with neutral values
 * throughout. Purchase never reports success or cancellation; it only passes the error
 * "InvalidPowerUpPackage" to the error callback. CanUserPurchasePowerUpPackage is always false.
 * Text fields are empty strings rather than null, amounts are zero, and the store enums read None;
 * RewardType is the exception and returns a fixed currency type. One instance is created on first
 * access and then shared.
 */
using System;
using System.Collections.Generic;
using Belsavel.CurrencyShop;
using Belsavel.Currency;
using Belsavel.Shop;

namespace Belsavel.Game.PowerUps
{
    public class NullPowerUpPackage : IPowerUpPackage, ICurrencyShopItem
    {
        private static NullPowerUpPackage _instance;

        /// <summary>
        /// The property is typed as IPowerUpPackage, so callers must cast the result to reach the
        /// ICurrencyShopItem members.
        /// </summary>
        public static IPowerUpPackage Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new NullPowerUpPackage();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each call returns a new empty dictionary, so entries a caller adds never show up in
        /// later calls.
        /// </summary>
        public Dictionary<int,int> GetLastPurchasedPowerupRewards()
        {
            return new Dictionary<int, int>();
        }

        public bool CanUserPurchasePowerUpPackage()
        {
            return false;
        }

        /// <summary>
        /// successCallback and cancelCallback are never invoked, and a null errorCallback turns the
        /// call into a no-op.
        /// </summary>
        public void Purchase( Action<string> successCallback, Action<string> errorCallback, Action cancelCallback ) {
            if (errorCallback != null) errorCallback("InvalidPowerUpPackage");
        }

        public string Name {
            get {
                return String.Empty;
            }
        }

        public int Price {
            get {
                return 0;
            }
        }

        public string PriceString {
            get {
                return String.Empty;
            }
        }

        public string PriceImage {
            get {
                return String.Empty;
            }
        }

        public string PriceCurrencyName {
            get {
                return String.Empty;
            }
        }

        public int RewardAmount {
            get {
                return 0;
            }
        }

        /// <summary>
        /// This returns a concrete currency type rather than a None value, even though RewardAmount
        /// is zero.
        /// </summary>
        public CurrencyType RewardType {
            get {
                return CurrencyType.SpecialToken;
            }
        }

        public int ItemId {
            get {
                return 0;
            }
        }

        public int Discount {
            get {
                return 0;
            }
        }

        public string ProductId {
            get {
                return String.Empty;
            }
        }

        public StoreProductType ProductType {
            // By default return None
            get {
                return StoreProductType.None;
            }            
        }

        public string Image {
            // By default return Empty String
            get {
                return String.Empty;
            }
        }

        public StoreProductBannerType BannerType {
            // By default return None
            get {
                return StoreProductBannerType.None;
            }
        }
    }
}
