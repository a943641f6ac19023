using System;
using Belsavel.Currency;
using Belsavel.CurrencyShop;
using Belsavel.Shop;

namespace Belsavel.BundlePacks
{
	/// <summary>
	/// The bundle pack's store product as a shop item, bought for real money through the app
	/// store. Price is in hundredths of the store's currency; success (with the product id) comes
	/// only when the store reports the product paid.
	/// </summary>
	public class BundlePackStoreProduct : ICurrencyShopItem
	{
		private readonly IStoreProduct _product;

		public BundlePackStoreProduct(IStoreProduct product)
		{
			_product = product;
		}

		public string Name { get { return _product.Title; } }

		public int Price { get { return (int)Math.Round(_product.NumericPrice * 100f); } }

		public string PriceString { get { return _product.PriceString; } }

		public string PriceImage { get { return string.Empty; } }

		public string PriceCurrencyName { get { return _product.PriceCurrencyName; } }

		public int RewardAmount { get { return _product.Amount; } }

		public CurrencyType RewardType { get { return CurrencyType.STORM_DOLLAR; } }

		public int ItemId { get { return 0; } }

		public int Discount { get { return _product.Discount; } }

		public string ProductId { get { return _product.ProductId; } }

		public StoreProductType ProductType { get { return StoreProductType.Bundle; } }

		public string Image { get { return _product.Image; } }

		public StoreProductBannerType BannerType { get { return _product.BannerType; } }

		public void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			_product.Purchase(() => successCallback(ProductId), errorCallback, cancelCallback);
		}
	}
}
