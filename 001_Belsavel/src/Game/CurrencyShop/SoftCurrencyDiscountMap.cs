/*
 * Identity discount map: every item maps to itself in both directions. The merged list is the
 * exact list passed to the constructor, not a copy, so changes to that list show through.
 */
using System.Collections.Generic;
using Belsavel.CurrencyShop;

namespace Belsavel.Game.CurrencyShop
{
    public class SoftCurrencyDiscountMap : ICurrencyShopItemDiscountMap
    {
        List<ICurrencyShopItem> _originalElements;

        public SoftCurrencyDiscountMap(List<ICurrencyShopItem> elements)
        {
            _originalElements = elements;
        }


        public List<ICurrencyShopItem> GetMergedDiscountedElements()
        {
            return _originalElements;
        }

        public ICurrencyShopItem GetElementBeforeDiscount(ICurrencyShopItem discountedElement)
        {
            return discountedElement;
        }

        public ICurrencyShopItem GetElementAfterDiscount(ICurrencyShopItem element)
        {
            return element;
        }
    }
}
