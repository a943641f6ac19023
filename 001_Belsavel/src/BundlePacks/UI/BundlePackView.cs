/*
 * Fills a bundle pop-up from a BundlePackConfig and hands buy taps back to the controller stored
 * by Configure. Configure shows one of three timer states: a countdown, a replacement label, or
 * neither. It shows a percent-off sale tag only when the discount is positive. A non-empty old
 * price switches to the sale layout, with both old and new prices shown; otherwise only the plain
 * price label is shown. The controller reads the item containers to place bundle items.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// Fills a bundle pop-up from a BundlePackConfig; every optional reference is null-checked.
	/// </summary>
	public class BundlePackView : MonoBehaviour, IConfigurable<BundlePackConfig>
	{
		/// <summary>
		/// Set only by Configure, so OnBuyButtonTapped needs Configure to have run first.
		/// </summary>
		BundlePackViewController _controller;

		[Optional]
		[SerializeField]
		FontController _newPriceLabel;

		[Optional]
		[SerializeField]
		FontController _priceLabelNoSale;

		[Optional]
		[SerializeField]
		CountdownLabel _timerLabel;

		[Optional]
		[SerializeField]
		FontController _timerLabelReplacement;

		[Optional]
		[SerializeField]
		GameObject _saleTag;

		[Optional]
		[SerializeField]
		GameObject _originalPriceTag;

		[Optional]
		[SerializeField]
		FontController _titleLabel;

		[Optional]
		[SerializeField]
		[Header("Layout group container:")]
		GameObject _itemContainer;

		/// <summary>
		/// Per-index item slots; the controller falls back to ItemContainer when an index has no
		/// slot here.
		/// </summary>
		[SerializeField]
		[Header("Or specific locations:")]
		GameObject[] _itemContainers;

		public GameObject ItemContainer
		{
			get
			{
				return _itemContainer;
			}
		}

		/// <summary>
		/// Returns null for an index outside the array; for example, with two slots, index 3 gives
		/// null.
		/// </summary>
		public GameObject ItemContainerAtIndex(int index)
		{
			if (_itemContainers.ContainsIndex(index))
			{
				return _itemContainers[index];
			}

			return null;
		}

		public void Configure(BundlePackConfig config)
		{
			_controller = config.controller;

			// The countdown needs both a positive TimeLeft and ShouldShowTimer; for example,
			// TimeLeft 0 falls through to the replacement label if its text is non-empty, else
			// both labels are hidden.
			if (config.TimeLeft > 0 && config.ShouldShowTimer)
			{
				// time
				if (_timerLabel != null)
				{
					_timerLabel.gameObject.SetActive(true);
					// Truncates the countdown's seconds to int before FormatTime wraps them in the
					// localized ends-in string.
					_timerLabel.TimeFormatter = s => FormatTime((int)s);
					_timerLabel.SetupCountdown(config.TimeLeft);
				}

				if (_timerLabelReplacement != null)
				{
					_timerLabelReplacement.gameObject.SetActive(false);
				}
			}
			else if (!string.IsNullOrEmpty(config.LabelInPlaceOfTimer))
			{
				if (_timerLabelReplacement != null)
				{
					_timerLabelReplacement.gameObject.SetActive(true);
					_timerLabelReplacement.text = config.LabelInPlaceOfTimer;
				}

				if (_timerLabel != null)
				{
					_timerLabel.gameObject.SetActive(false);
				}
			}
			else // no time or replacement timer
			{
				if (_timerLabelReplacement != null)
				{
					_timerLabelReplacement.gameObject.SetActive(false);
				}

				if (_timerLabel != null)
				{
					_timerLabel.gameObject.SetActive(false);
				}
			}

			if (_saleTag != null && config.DisplayedDiscount > 0)
			{
				_saleTag.SetActive(true);
				// Takes the first FontController under the tag, inactive ones included; there must
				// be at least one, or index 0 throws.
				var label = _saleTag.GetComponentsInChildren<FontController>(true)[0];
				label.text = AppStrings.Instance.StringForKey("BUNDLEPACKS:PERCENT_OFF", config.DisplayedDiscount);
			}
			else if (_saleTag != null)
			{
				_saleTag.SetActive(false);
			}

			// Picks the layout: with an old price, the old-price tag and new-price label show and
			// the no-sale label hides; with none, the reverse.
			bool hasOriginalPrice = !string.IsNullOrEmpty(config.OldPriceText);
			if (_originalPriceTag != null)
			{
				_originalPriceTag.SetActive(hasOriginalPrice);
				// The text is written even when the tag is hidden.
				var label = _originalPriceTag.GetComponentsInChildren<FontController>(true)[0];
				label.text = config.OldPriceText;
			}

			if (_priceLabelNoSale != null)
			{
				_priceLabelNoSale.gameObject.SetActive(!hasOriginalPrice);
				_priceLabelNoSale.text = config.NewPriceText;
			}
			if (_newPriceLabel != null)
			{
				_newPriceLabel.gameObject.SetActive(hasOriginalPrice);
				_newPriceLabel.text = config.NewPriceText;
			}

			if (_titleLabel != null)
			{
				_titleLabel.text = config.Title;
			}
		}

		/// <summary>
		/// Wraps the manager's time-left text for the given seconds in the localized "ends in"
		/// string.
		/// </summary>
		string FormatTime(int seconds)
		{
			return AppStrings.Instance.StringForKey("BUNDLEPACKS:ENDS_IN", BundlePacksManager.Instance.FormatTimeLeftString(seconds));
		}

		// Unity hooks

		public void OnBuyButtonTapped()
		{
			_controller.OnBuyButtonTapped();
		}
	}
}
