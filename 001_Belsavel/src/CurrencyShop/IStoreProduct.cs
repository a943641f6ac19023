/*
 * Defines a platform store product with text fields for display, a numeric price for calculation,
 * flags for each package kind and a purchase call driven by callbacks.
 */
namespace Belsavel.CurrencyShop {
    using System;

    public interface IStoreProduct {
        string ProductId { get;  }
        string Title { get; }
        string Price { get; }
        string PriceString { get;  }
        string PriceCurrencyName { get;  }
        string Description { get; }
        string CurrencyCode { get; }
        string Image { get; }
        string FormattedPrice { get; }
        /// <summary>
        /// A float sits beside the string Price, so arithmetic need not parse display text.
        /// </summary>
        float NumericPrice { get; }
        int Amount { get; }
        int Discount { get; }
        StoreProductBannerType BannerType { get; }
        bool IsBundle { get; }
        bool IsFavorPackage { get; }
        bool IsCoinPackage { get; }
        bool IsEnergyPackage { get; }
        bool IsFoodPackage { get; }
        bool IsPackage { get; }

        /// <summary>
        /// Unlike ICurrencyShopItem.Purchase, the success callback here takes no argument.
        /// </summary>
        void Purchase(Action successCallback, Action<string> errorCallback, Action cancelCallback);
    }

}
