/*
 * Callback contract whose single method gets the id of the currency concerned.
 */
namespace Belsavel.Game.CurrencyShop
{
	public interface ICurrencyPackageCollectionViewControllerDelegate 
	{
		void HandleNotEnoughCurrency (int currencyId);
	}
}
