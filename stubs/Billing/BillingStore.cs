// Stand-in for the app-store billing plugin (Google Play Billing / App Store in-app purchases) that
// the game reaches through Belsavel.CurrencyShop.StoreProductManager. No store is reached: the
// catalogue is what a test puts in, and every purchase answers unpaid unless a test's own call to
// SetPurchaseResult says otherwise for that product.
using System;
using System.Collections.Generic;

namespace Billing
{
	/// <summary>
	/// The answer the store gives to one purchase.
	/// </summary>
	public enum PurchaseResult
	{
		Unpaid,
		Paid,
		Cancelled,
	}

	/// <summary>
	/// A product as the store lists it, with the metadata the store listing carries for the game
	/// (its product type as the game numbers them, the amount it grants, its image and banner).
	/// </summary>
	public class BillingProduct
	{
		public string ProductId;
		public string Title;
		public string Description;
		public string FormattedPrice;
		public float NumericPrice;
		public string CurrencyCode;
		public int ProductType;
		public int Amount;
		public int Discount;
		public int BannerType;
		public string Image;
	}

	public static class BillingStore
	{
		public const string kUnpaidError = "Unpaid";

		private static readonly List<BillingProduct> _products = new List<BillingProduct>();
		private static readonly Dictionary<string, PurchaseResult> _results = new Dictionary<string, PurchaseResult>();

		/// <summary>
		/// When set, the product request fails with this text.
		/// </summary>
		public static string ProductRequestError;

		public static void AddProduct(BillingProduct product)
		{
			_products.Add(product);
		}

		/// <summary>
		/// Sets how the next purchase of the product answers; the store forgets it once used.
		/// </summary>
		public static void SetPurchaseResult(string productId, PurchaseResult result)
		{
			_results[productId] = result;
		}

		public static void Reset()
		{
			_products.Clear();
			_results.Clear();
			ProductRequestError = null;
		}

		public static void RequestProducts(Action<BillingProduct[]> onProducts, Action<string> onError)
		{
			if (ProductRequestError != null)
			{
				onError(ProductRequestError);
				return;
			}
			onProducts(_products.ToArray());
		}

		public static void Purchase(string productId, Action onPaid, Action<string> onError, Action onCancelled)
		{
			PurchaseResult result;
			if (!_results.TryGetValue(productId, out result))
			{
				result = PurchaseResult.Unpaid;
			}
			_results.Remove(productId);

			if (result == PurchaseResult.Paid)
			{
				onPaid();
			}
			else if (result == PurchaseResult.Cancelled)
			{
				onCancelled();
			}
			else
			{
				onError(kUnpaidError);
			}
		}
	}
}
