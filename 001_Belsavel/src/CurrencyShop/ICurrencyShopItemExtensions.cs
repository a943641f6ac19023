/*
 * Extension for shop items: any Discount above zero counts as discounted, while zero or below does
 * not.
 */
namespace Belsavel.CurrencyShop
{
	public static class ICurrencyShopItemExtensions
	{
		public static bool IsDiscounted(this ICurrencyShopItem shopItem)
		{
			return shopItem.Discount > 0;
		}
	}
}
