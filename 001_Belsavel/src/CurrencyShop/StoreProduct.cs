/*
 * Wraps a BillingProduct as an IStoreProduct. Every property reads straight through to the wrapped
 * product, the type checks derive from ProductType, and Purchase hands the product id and
 * callbacks to BillingStore.
 */
using System;
using Belsavel.Shop;
using Billing;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// A product of the app store. A purchase succeeds only when the store says it was paid.
	/// </summary>
	public class StoreProduct : IStoreProduct
	{
		private readonly BillingProduct _product;

		public StoreProduct(BillingProduct product)
		{
			_product = product;
		}

		/// <summary>
		/// Casts the billing product's type value directly, so both enums must keep matching
		/// numeric values.
		/// </summary>
		public StoreProductType ProductType { get { return (StoreProductType)_product.ProductType; } }

		public string ProductId { get { return _product.ProductId; } }
		public string Title { get { return _product.Title; } }
		/// <summary>
		/// Price, PriceString and FormattedPrice all return the same formatted price string.
		/// </summary>
		public string Price { get { return _product.FormattedPrice; } }
		public string PriceString { get { return _product.FormattedPrice; } }
		/// <summary>
		/// PriceCurrencyName and CurrencyCode both return the product's currency code.
		/// </summary>
		public string PriceCurrencyName { get { return _product.CurrencyCode; } }
		public string Description { get { return _product.Description; } }
		public string CurrencyCode { get { return _product.CurrencyCode; } }
		public string Image { get { return _product.Image; } }
		public string FormattedPrice { get { return _product.FormattedPrice; } }
		public float NumericPrice { get { return _product.NumericPrice; } }
		public int Amount { get { return _product.Amount; } }
		public int Discount { get { return _product.Discount; } }
		public StoreProductBannerType BannerType { get { return (StoreProductBannerType)_product.BannerType; } }

		public bool IsBundle { get { return ProductType == StoreProductType.Bundle; } }
		/// <summary>
		/// Two product types count as a favor package.
		/// </summary>
		public bool IsFavorPackage { get { return ProductType == StoreProductType.FavorPackage || ProductType == StoreProductType.Favor_IAPV1; } }
		public bool IsCoinPackage { get { return ProductType == StoreProductType.CoinPackage; } }
		public bool IsEnergyPackage { get { return ProductType == StoreProductType.EnergyPackage; } }
		public bool IsFoodPackage { get { return ProductType == StoreProductType.FoodPackage; } }
		/// <summary>
		/// Bundles are not packages: only favor, coin, energy and food package types make this
		/// true.
		/// </summary>
		public bool IsPackage { get { return IsFavorPackage || IsCoinPackage || IsEnergyPackage || IsFoodPackage; } }

		public void Purchase(Action successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			// The callbacks are passed through unchanged; this class adds no handling of its own.
			BillingStore.Purchase(ProductId, successCallback, errorCallback, cancelCallback);
		}
	}
}
