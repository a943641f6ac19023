/*
 * Lists the banners a store product can show, with None as the zero default.
 */
namespace Belsavel.CurrencyShop {
    public enum StoreProductBannerType {
        None = 0,
        BestValue = 1,
        MostPopular = 2,
    }
}
