using System;
using Belsavel.Currency;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// A store product as a shop item, bought for real money through the app store. Price is in
	/// hundredths of the store's currency, so items compare by price; success (with the product
	/// id) comes only when the store reports the product paid, and the grant follows its receipt.
	/// </summary>
	public abstract class StoreProductShopItem : ICurrencyShopItem
	{
		private readonly IStoreProduct _product;
		private readonly StoreProductType _productType;

		protected StoreProductShopItem(IStoreProduct product, StoreProductType productType)
		{
			_product = product;
			_productType = productType;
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
		public StoreProductType ProductType { get { return _productType; } }
		public string Image { get { return _product.Image; } }
		public StoreProductBannerType BannerType { get { return _product.BannerType; } }

		public void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			_product.Purchase(() => successCallback(ProductId), errorCallback, cancelCallback);
		}
	}
}
