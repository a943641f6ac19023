/*
 * Tests the store product manager against the billing store. A gem package built from a listed
 * product is bought only once the store reports the purchase paid. The product list is cached
 * until a refresh is forced, and a failed request drops it. Each test first resets the engine and
 * the billing store, because both keep state between tests.
 */
using Belsavel.CurrencyShop;
using Belsavel.Game.CurrencyShop;
using Belsavel.Shop;
using Billing;
using Xunit;

namespace Belsavel.Tests.Features
{
	public class StoreProductTests
	{
		/// <summary>
		/// Reads the callbacks' results straight after the request, so it relies on them running
		/// before RequestStoreProductList returns. If only the error callback runs, products stays
		/// null.
		/// </summary>
		static IStoreProduct[] RequestProducts(bool forceRefresh, ref bool failed)
		{
			IStoreProduct[] products = null;
			bool error = false;
			StoreProductManager.Instance.RequestStoreProductList(p => products = p, () => error = true, forceRefresh);
			failed = error;
			return products;
		}

		static void AddGems(string productId)
		{
			BillingStore.AddProduct(new BillingProduct { ProductId = productId, ProductType = (int)StoreProductType.FavorPackage, Amount = 100, NumericPrice = 4.99f, FormattedPrice = "$4.99", CurrencyCode = "USD" });
		}

		[Fact]
		public void A_gem_package_is_bought_only_when_the_store_reports_it_paid()
		{
			Engine.Reset();
			BillingStore.Reset();
			AddGems("gems_100");
			bool failed = false;
			var package = new FavorPackage(RequestProducts(true, ref failed)[0]);
			string paid = null, error = null;

			package.Purchase(s => paid = s, e => error = e, () => { });
			Assert.Null(paid);
			Assert.Equal(BillingStore.kUnpaidError, error);

			BillingStore.SetPurchaseResult("gems_100", PurchaseResult.Paid);
			package.Purchase(s => paid = s, e => error = e, () => { });
			Assert.Equal("gems_100", paid);
			Assert.Equal(100, package.RewardAmount);
			// The 4.99 numeric price comes back as 499, in hundredths.
			Assert.Equal(499, package.Price);
		}

		[Fact]
		public void The_product_list_is_kept_until_a_refresh_is_forced_and_a_failed_request_keeps_nothing()
		{
			Engine.Reset();
			BillingStore.Reset();
			AddGems("gems_100");
			bool failed = false;
			RequestProducts(true, ref failed);
			AddGems("gems_500");

			Assert.Single(RequestProducts(false, ref failed));
			Assert.Equal(2, RequestProducts(true, ref failed).Length);
			Assert.True(StoreProductManager.Instance.ProductForProductId("gems_500").IsFavorPackage);

			BillingStore.ProductRequestError = "offline";
			Assert.Null(RequestProducts(true, ref failed));
			Assert.True(failed);
			Assert.Null(StoreProductManager.Instance.ProductForProductId("gems_100"));
		}
	}
}
