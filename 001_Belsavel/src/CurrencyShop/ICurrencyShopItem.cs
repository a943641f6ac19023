/*
 * Describes one shop entry the player can buy. It holds the price in several display forms, the
 * currency type and amount it rewards, its ids, discount, image and banner, and a purchase call
 * that reports back through callbacks.
 */
namespace Belsavel.CurrencyShop {
	using System;
	using Belsavel.CurrencyShop;
	using Belsavel.Currency;
	using Belsavel.Game.Collectibles;
	using Belsavel.Game;
	using Belsavel.Quests;
	using Belsavel.Shop;
	using Belsavel.DisplayNotice;
	using Belsavel.DisplayNotice.UI;
	using UnityEngine;
	using UnityEngine.Assertions;
	using Belsavel.UI;

    public interface ICurrencyShopItem {
        string Name { get; }
        int Price { get; }
        string PriceString { get; }
        string PriceImage { get; }
        string PriceCurrencyName { get; }
        int RewardAmount { get; }
        CurrencyType RewardType { get; }
        int ItemId { get; }
        int Discount { get; }
        string ProductId { get;  }
        StoreProductType ProductType { get; }
        string Image { get; }
        StoreProductBannerType BannerType { get; }

        /// <summary>
        /// The success and error callbacks each receive a string, while the cancel callback carries
        /// no data.
        /// </summary>
        void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback);
    }
}
