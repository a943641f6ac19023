/*
 * Turns the server's app item list into currency packages, one per item per cost currency, and
 * answers shop queries by reward currency and optionally cost currency. Each data update clears
 * the private exchange map and rebuilds it, so queries reflect the latest list; null data or a
 * null values array leaves it empty. Each exchange entry pairs the item's single reward currency
 * id with one cost currency id and a package priced in that cost currency.
 */
using System.Collections.Generic;
using Belsavel.CurrencyShop;
using Belsavel.Currency;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Items;
using Belsavel.LorreNo;

namespace Belsavel.Game.CurrencyShop
{
    /// <summary>
    /// A list of local Currency Packages. Each local Currency Package references
    /// one AppItem element from the game server.
    /// </summary>
    public class CurrencyPackageList : GameContextModel<AppItemListMessage>
    {
        /// <summary>
        /// Holds a flat list rather than a keyed map; each query scans every entry in insertion
        /// order.
        /// </summary>
        private class ExchangeMap
        {
            private List<CurrencyExchangePackage> _currencyExchangePackages = new List<CurrencyExchangePackage>();

            public void AddCurrencyPackagesFromItem(AppItem item)
            {
                // Reward currency is taken from the item's one singular reward amount, shared by
                // all packages built from the item.
                int rewardCurrencyId = item.CurrencyReward.GetSingularCurrencyAmount().CurrencyId;

                // An item with several cost currencies yields one entry each, e.g. costs in
                // currencies 1 and 2 give entries (reward, 1) and (reward, 2).
                for (int i = 0; i < item.CurrencyCost.CurrencyAmounts.Length; i++)
                {
                    var currencyAmount = item.CurrencyCost.CurrencyAmounts[i];

                    var hardCurrencyPackage = new CurrencyPackage(item, currencyAmount.CurrencyId);

                    var exhange = new CurrencyExchangePackage(rewardCurrencyId, currencyAmount.CurrencyId, hardCurrencyPackage);

                    _currencyExchangePackages.Add(exhange);
                }
            }

            public void Clear()
            {
                _currencyExchangePackages.Clear();
            }

            public List<ICurrencyShopItem> GetCurrencyShopItems(int rewardedCurrencyId, int costCurrencyId)
            {
                // Keeps entries matching both ids, in insertion order, as shop items.
                return _currencyExchangePackages
                    .GetWhereEnumerable((currencyExchangePackage) =>
                        currencyExchangePackage.HasExchangeRate(rewardedCurrencyId, costCurrencyId))
                    .Select<CurrencyExchangePackage, ICurrencyShopItem>((package) => package.CurrencyPackage);
            }

            /// <summary>
            /// Matches on reward id alone, so one item can appear several times, once per cost
            /// currency.
            /// </summary>
            public List<ICurrencyShopItem> GetCurrencyShopItems(int rewardedCurrencyId)
            {
                return _currencyExchangePackages
                    .GetWhereEnumerable((currencyExchangePackage) =>
                        (currencyExchangePackage.RewardCurrencyId == rewardedCurrencyId))
                    .Select<CurrencyExchangePackage, ICurrencyShopItem>((package) => package.CurrencyPackage);
            }
        }

        private class CurrencyExchangePackage
        {
            public CurrencyExchangePackage(int rewardCurrencyId, int costCurrencyId, CurrencyPackage currencyPackage)
            {
                CostCurrencyId = costCurrencyId;
                RewardCurrencyId = rewardCurrencyId;
                CurrencyPackage = currencyPackage;
            }

            public int RewardCurrencyId
            {
                get;
                private set;
            }

            public int CostCurrencyId
            {
                get;
                private set;
            }

            public CurrencyPackage CurrencyPackage
            {
                get;
                private set;
            }

            public bool HasExchangeRate(int rewardData, int costData)
            {
                return (this.RewardCurrencyId == rewardData) && (this.CostCurrencyId == costData);
            }
        }

        ExchangeMap _exchangeMap = new ExchangeMap();

        public CurrencyPackageList()
        {
        }

        public List<ICurrencyShopItem> GetCurrencyShopItems(int rewardedCurrencyId, int costCurrencyId)
        {
            return _exchangeMap.GetCurrencyShopItems(rewardedCurrencyId, costCurrencyId);
        }

        public List<ICurrencyShopItem> GetCurrencyShopItems(int rewardedCurrencyId)
        {
            return _exchangeMap.GetCurrencyShopItems(rewardedCurrencyId);
        }

        protected override void HandleDataUpdated(AppItemListMessage data)
        {
            // Cleared first so stale packages from an earlier list don't survive a null or shorter
            // update.
            _exchangeMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                // Each message is wrapped in an AppItem before its packages are built.
                AppItem item = new AppItem(data.values[i]);

                _exchangeMap.AddCurrencyPackagesFromItem(item);
            }
        }
    }
}
