/*
 * Fills a store slot prefab from an AppStoreItemViewConfig. Configure copies each text, toggles
 * the discount and banner objects, starts async sprite loads and sets the buy button state,
 * skipping every reference the prefab leaves null. The buy press is forwarded to the delegate
 * saved by the last Configure call.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// Plain data passed to AppStoreItemView.Configure; every field is optional, and nulls leave
	/// the matching view parts unchanged.
	/// </summary>
	public class AppStoreItemViewConfig
	{
		public string name;
		public string amount;
		/// <summary>
		/// The regular amount of a discounted offer; null when the item is not discounted.
		/// </summary>
		public string amountBeforeDiscount;
		public int discount;
		public string price;
		public string priceImage;
		public string image;
		public StoreProductBannerType bannerType;
		public bool isPurchaseEnabled;
		/// <summary>
		/// Receives the buy press; it may be null, and then presses do nothing.
		/// </summary>
		public IAppStoreItemViewDelegate viewDelegate;
	}

	/// <summary>
	/// A store package slot: name, amount, price, images, discount and banner. The parts a prefab
	/// lacks are skipped.
	/// </summary>
	public class AppStoreItemView : MonoBehaviour, IConfigurable<AppStoreItemViewConfig>
	{
		/// <summary>
		/// Formats the discount as a percentage, for example discount 25 gives "25%".
		/// </summary>
		private const string kDiscountFormat = "{0}%";

		/// <summary>
		/// Every serialized reference below is optional and may be null; each use checks for null
		/// first.
		/// </summary>
		[Optional, SerializeField] private FontController _nameLabel = null;
		[Optional, SerializeField] private FontController _amountLabel = null;
		[Optional, SerializeField] private FontController _amountBeforeDiscountLabel = null;
		[Optional, SerializeField] private FontController _discountLabel = null;
		[Optional, SerializeField] private GameObject _discountContainer = null;
		[Optional, SerializeField] private FontController _priceLabel = null;
		[Optional, SerializeField] private Image _priceImage = null;
		[Optional, SerializeField] private Image _itemImage = null;
		[Optional, SerializeField] private GameObject _bestValueBanner = null;
		[Optional, SerializeField] private GameObject _mostPopularBanner = null;
		[Optional, SerializeField] private Button _buyButton = null;

		private IAppStoreItemViewDelegate _delegate;

		public void Configure(AppStoreItemViewConfig config)
		{
			_delegate = config.viewDelegate;

			SetText(_nameLabel, config.name);
			SetText(_amountLabel, config.amount);
			SetText(_priceLabel, config.price);

			// The discount state shown here comes only from a non-null amountBeforeDiscount, not
			// from the discount number.
			bool isDiscounted = config.amountBeforeDiscount != null;
			SetText(_amountBeforeDiscountLabel, config.amountBeforeDiscount);
			if (_amountBeforeDiscountLabel != null)
			{
				_amountBeforeDiscountLabel.gameObject.SetActive(isDiscounted);
			}
			// The label is always written, so a discount of 0 gives "0%". It is hidden only when a
			// discount container exists.
			SetText(_discountLabel, string.Format(kDiscountFormat, config.discount));
			if (_discountContainer != null)
			{
				// Shown only for a positive discount; zero or negative hides it.
				_discountContainer.SetActive(config.discount > 0);
			}

			// An empty or null path starts no load, so a reused view keeps its previous sprite.
			if (_priceImage != null && !string.IsNullOrEmpty(config.priceImage))
			{
				_priceImage.AsyncLoadSprite(config.priceImage, null, true, true);
			}
			if (_itemImage != null && !string.IsNullOrEmpty(config.image))
			{
				_itemImage.AsyncLoadSprite(config.image, null, true, true);
			}

			if (_bestValueBanner != null)
			{
				// At most one banner is shown; any other banner type hides both.
				_bestValueBanner.SetActive(config.bannerType == StoreProductBannerType.BestValue);
			}
			if (_mostPopularBanner != null)
			{
				_mostPopularBanner.SetActive(config.bannerType == StoreProductBannerType.MostPopular);
			}

			if (_buyButton != null)
			{
				_buyButton.interactable = config.isPurchaseEnabled;
			}
		}

		/// <summary>
		/// The buy button's handler.
		/// </summary>
		public void OnBuyButtonPressed()
		{
			// Does nothing before the first Configure call or when the config gave no delegate.
			if (_delegate != null)
			{
				_delegate.OnBuyButtonPressed();
			}
		}

		private static void SetText(FontController label, string text)
		{
			// Null text leaves the label's previous text in place, which matters when a view is
			// configured more than once.
			if (label != null && text != null)
			{
				label.text = text;
			}
		}
	}
}
