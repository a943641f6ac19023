/*
 * Returns the currency id stored at a given integer index.
 */
namespace Belsavel.Game.CurrencyShop
{
	public interface ICurrencyStoreViewDataSource
	{	
		int GetCurrencyIdAtIndex (int index);
	}
}
