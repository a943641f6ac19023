/*
 * Groups shop items by reward amount to pair each base package with its discounted version. While
 * building, items that are not discounted go into the base map, where a later item replaces an
 * earlier one with the same reward. Discounted items go into the discount map, which keeps only
 * the cheapest per reward. The two lookups map an item either way by reward amount and fall back
 * to the item itself. The merged list has one entry per base reward amount, using the discounted
 * item where one exists, and it is built once on first request and then cached.
 */
using System.Collections.Generic;
using Belsavel.CurrencyShop;

namespace Belsavel.Game.CurrencyShop
{
    public class FavorPackageDiscountMap : ICurrencyShopItemDiscountMap
    {
        Dictionary<int, ICurrencyShopItem> _baseItemMap = new Dictionary<int, ICurrencyShopItem>();
        Dictionary<int, ICurrencyShopItem> _discountedItemMap = new Dictionary<int, ICurrencyShopItem>();

        List<ICurrencyShopItem> _mergedDiscountedElements = null;

        public FavorPackageDiscountMap(IList<ICurrencyShopItem> shopItemList) 
        {
            BuildDiscountMap(shopItemList);
        }

        private void BuildDiscountMap(IList<ICurrencyShopItem> shopItemList)
        {
            //Separate discounted and base elements into different maps, keeping only the cheapest discounted element per reward amount
            for (var i = 0; i < shopItemList.Count; i++)
            {
                var shopItem = shopItemList[i];

                if (!shopItem.IsDiscounted())
                {
                    _baseItemMap[shopItem.RewardAmount] = shopItem;
                    continue;
                }

                if (!_discountedItemMap.ContainsKey(shopItem.RewardAmount))
                {
                    _discountedItemMap[shopItem.RewardAmount] = shopItem;
                    continue;
                }

                // Strict less-than keeps the first-seen item when prices are equal. For example,
                // discounted items priced 4 then 3 for 100 reward end with the 3 item, while 3
                // then 3 keeps the first.
                if (shopItem.Price < _discountedItemMap[shopItem.RewardAmount].Price)
                {
                    _discountedItemMap[shopItem.RewardAmount] = shopItem;
                    continue;
                }
            }
        }

        /// <summary>
        /// Discounted items whose reward amount has no base item are not included. Order follows
        /// the base dictionary's enumeration, and later calls return the same cached list instance.
        /// </summary>
        public List<ICurrencyShopItem> GetMergedDiscountedElements()
        {
            if (_mergedDiscountedElements != null)
            {
                return _mergedDiscountedElements;
            }

            _mergedDiscountedElements = new List<ICurrencyShopItem>();
            foreach (var pair in _baseItemMap)
            {
                var key = pair.Key;
                var baseElement = _baseItemMap[key];
                var element = GetElementAfterDiscount(baseElement);
                _mergedDiscountedElements.Add(element);
            }

            return _mergedDiscountedElements;
        }

        /// <summary>
        /// Lookup is by reward amount only, so any item with that reward, discounted or not, maps
        /// to the stored base item.
        /// </summary>
        public ICurrencyShopItem GetElementBeforeDiscount(ICurrencyShopItem discountedElement)
        {
            if (!_baseItemMap.ContainsKey(discountedElement.RewardAmount))
            {
                return discountedElement;
            }
            return _baseItemMap[discountedElement.RewardAmount];
        }

        public ICurrencyShopItem GetElementAfterDiscount(ICurrencyShopItem element)
        {
            if (!_discountedItemMap.ContainsKey(element.RewardAmount))
            {
                return element;
            }
            return _discountedItemMap[element.RewardAmount];
        }
    }
}
