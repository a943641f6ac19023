using Belsavel.CurrencyShop;
using Belsavel.Shop;

namespace Belsavel.BundlePacks
{
	/// <summary>
	/// The bundle pack's store product as a shop item.
	/// </summary>
	public class BundlePackStoreProduct : StoreProductShopItem
	{
		public BundlePackStoreProduct(IStoreProduct product) : base(product, StoreProductType.Bundle)
		{
		}
	}
}
