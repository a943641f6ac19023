/*
 * Maps shop items to their discounted counterparts in both directions, and returns one merged list
 * of discounted elements.
 */
namespace Belsavel.Game.CurrencyShop
{
	using System.Collections.Generic;
	using Belsavel.CurrencyShop;

	public interface ICurrencyShopItemDiscountMap
	{
		List<ICurrencyShopItem> GetMergedDiscountedElements ();
		ICurrencyShopItem GetElementBeforeDiscount (ICurrencyShopItem discountedElement);
		ICurrencyShopItem GetElementAfterDiscount (ICurrencyShopItem element);
	}
}
