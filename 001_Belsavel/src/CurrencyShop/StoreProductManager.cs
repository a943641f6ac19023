using System;
using System.Collections.Generic;
using Billing;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// The app store's product list, asked of the store once and kept until a refresh is forced.
	/// </summary>
	public class StoreProductManager : Singleton<StoreProductManager>
	{
		private IStoreProduct[] _products;

		/// <summary>
		/// Answers from the kept list unless forceRefresh is set or nothing was kept; a failed
		/// request keeps nothing and calls onError.
		/// </summary>
		public void RequestStoreProductList(Action<IStoreProduct[]> onProducts, Action onError, bool forceRefresh)
		{
			if (_products != null && !forceRefresh)
			{
				onProducts(_products);
				return;
			}

			BillingStore.RequestProducts(billingProducts =>
				{
					var products = new IStoreProduct[billingProducts.Length];
					for (int i = 0; i < billingProducts.Length; i++)
					{
						products[i] = new StoreProduct(billingProducts[i]);
					}
					_products = products;
					onProducts(products);
				},
				error =>
				{
					_products = null;
					onError();
				});
		}

		/// <summary>
		/// Null when the kept list has no such product.
		/// </summary>
		public IStoreProduct ProductForProductId(string productId)
		{
			if (_products == null)
			{
				return null;
			}
			for (int i = 0; i < _products.Length; i++)
			{
				if (_products[i].ProductId == productId)
				{
					return _products[i];
				}
			}
			return null;
		}
	}
}
