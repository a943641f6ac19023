using Belsavel.CurrencyShop;
using Belsavel.Shop;

namespace Belsavel.Game.CurrencyShop
{
	/// <summary>
	/// A gem package sold for real money through the app store.
	/// </summary>
	public class FavorPackage : StoreProductShopItem
	{
		public FavorPackage(IStoreProduct product) : base(product, StoreProductType.FavorPackage)
		{
		}
	}
}
