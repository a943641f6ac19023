/*
 * Wraps one app item as a shop entry priced in a single chosen cost currency. Cost, discount and
 * reward amounts are read from the app item on each access, the first two for the chosen currency
 * id and the reward as its one amount. Purchase checks affordability, spends the cost, queues a
 * change event with cost and reward, credits the reward, then reports success.
 */
using System;
using Belsavel.CurrencyShop;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.CurrencyShop.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game.Items;
using Belsavel.Shop;

namespace Belsavel.Game.CurrencyShop
{
    /// <summary>
    /// A locally defined Currency exchange package. This class contains a reference
    /// to a Game Server defined AppItem.
    /// </summary>
    [Serializable]
    public class CurrencyPackage : ICurrencyShopItem
    {
        /// <summary>
        /// Error string passed to the error callback when the affordability check fails.
        /// </summary>
        public const string kPurchaseErrorUserCannotAfford = "UserCannotAfford";
        private const string kPurchaseSuccessString = "Success";

        private IAppItem _appItem;
        private int _costCurrencyId;

        public CurrencyPackage(AppItem appItem, int costCurrencyId)
        {
            _appItem = appItem;
            _costCurrencyId = costCurrencyId;
        }

        private ICurrencyAmount CurrencyCostAmount
        {
            get { return _appItem.CurrencyCost.GetCurrencyAmount(_costCurrencyId); }
        }

        private ICurrencyAmount DiscountedCurrencyCostAmount
        {
            get { return _appItem.DiscountedCurrencyCost.GetCurrencyAmount(_costCurrencyId); }
        }

        private ICurrencyAmount RewardCurrencyAmount
        {
            get { return _appItem.CurrencyReward.GetSingularCurrencyAmount(); }
        }

        #region ICurrencyShopItem Members

        public string Name { get { return _appItem.Item.Name; } }

        public int Price { get { return (int)CurrencyCostAmount.Amount; } }

        /// <summary>
        /// Formatted with group separators and no decimals per the current culture, e.g. 12500
        /// becomes "12,500" in an English culture.
        /// </summary>
        public string PriceString { get { int price = Price; return price.ToString("n0"); } }

        public string PriceImage { get { return CurrencyCostAmount.GetCurrencyThumbnail(); } }

        public string PriceCurrencyName { get { return CurrencyCostAmount.GetCurrencyName(); } }

        public int RewardAmount { get { return (int)RewardCurrencyAmount.Amount; } }

        /// <summary>
        /// Always reported as soft currency, whatever currency the reward actually holds.
        /// </summary>
        public CurrencyType RewardType { get { return CurrencyType.Soft; } }

        public int ItemId { get { return _appItem.Item.ItemId; } }

        public int Discount { get { return (int)DiscountedCurrencyCostAmount.Amount; } }

        /// <summary>
        /// Empty id and None type mark this as having no store product behind it.
        /// </summary>
        public string ProductId { get { return string.Empty; } }

        public StoreProductType ProductType { get { return StoreProductType.None; } }

        public string Image { get { return _appItem.Image; } }

        public StoreProductBannerType BannerType { get { return StoreProductBannerType.None; } }

        public void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback)
        {
            // On failure only the error callback runs; no currency is spent and no event is
            // queued.
            if(!CanPurchase())
            {
                errorCallback(kPurchaseErrorUserCannotAfford);
                return;
            }

            // The cost is spent first, in the chosen currency, before the event is queued and the
            // reward is credited.
            CurrencyManagerFactory.GetCurrencyManager().SpendCurrency(_appItem.CurrencyCost, _costCurrencyId);

			var gameCurrencyAmountGroupCost = new GameCurrencyAmountGroupMessage();
			gameCurrencyAmountGroupCost.InitializeFromICurrencyCost(_appItem.CurrencyCost);

			var gameCurrencyAmountGroupReward = new GameCurrencyAmountGroupMessage();
			gameCurrencyAmountGroupReward.InitializeFromICurrencyReward(_appItem.CurrencyReward);

			IChangeEvent changeevent = new BuyCurrencyPackageChangeEventMessage(ItemId, _costCurrencyId, gameCurrencyAmountGroupCost, gameCurrencyAmountGroupReward);
            changeevent.QueueEvent();

			// Built from the same group message that went into the event, so the credited reward
			// matches the reported one.
			var rewardCurrencyAmountGroup = new GameCurrencyReward(gameCurrencyAmountGroupReward);
			CurrencyManagerFactory.GetCurrencyManager().GainCurrency(rewardCurrencyAmountGroup);

            // Reported after the reward is credited; the cancel callback is never used.
            successCallback(kPurchaseSuccessString);
        }

        #endregion

        private bool CanPurchase()
        {
            if (!CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(_appItem.CurrencyCost, _costCurrencyId))
            {
                return false;
            }

            return true;
        }
    }
}
