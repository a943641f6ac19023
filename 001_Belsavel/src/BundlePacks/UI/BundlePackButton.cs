/*
 * Shows the HUD bundle pack button only while BundlePacksManager reports the pack should be shown
 * and its product request succeeds. Start hides the object, subscribes to OnBundlePacksUpdated and
 * calls Refresh. Manager updates, countdown completion and the end of the polling coroutine all
 * call Refresh again. A successful request turns the button on and fills in the timer or its
 * replacement label and the discount text. A failed request, or ShouldShowBundlePack returning
 * false, turns it off, and pressing it opens the bundle pack view and logs a page view.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.UI;
using Belsavel.S8Log;
using UnityEngine;
using Belsavel.Core.GameContext;

namespace Belsavel.BundlePacks.UI
{
	public class BundlePackButton : MonoBehaviour
	{
		[SerializeField]
		GameObject _saleTimer = null;

		[SerializeField]
		CountdownLabel _saleCountdown = null;

		[SerializeField, Optional]
		FontController _noTimerLabel = null;

        [SerializeField, Optional]
        FontController _discountLabel = null;

		/// <summary>
		/// Handle to the polling coroutine started when no countdown is shown, kept so the next
		/// successful refresh can stop it.
		/// </summary>
		ICoroutineHelper _hideButtonOnDurationEndCoroutine = null;

		void Start()
		{
			// Hide by default, only activate if the SalePack requirements are met
			gameObject.SetActive(false);

			BundlePacksManager.OnBundlePacksUpdated += HandleOnBundlePacksUpdated;

            Refresh();
		}

        void OnDestroy()
        {
            BundlePacksManager.OnBundlePacksUpdated -= HandleOnBundlePacksUpdated;
        }

		void HandleOnBundlePacksUpdated()
		{
            Refresh();
		}

        void Refresh()
        {
            if (BundlePacksManager.Instance.ShouldShowBundlePack())
            {
                RequestProducts(OnProductRequestSuccessful);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

		void RequestProducts(System.Action successCallback)
		{
			BundlePacksManager.Instance.RequestProducts((product, baseProduct) => successCallback(), ErrorCallback);
		}

		void OnProductRequestSuccessful()
		{
			// Stops the previous poller so repeated refreshes never leave two loops running.
			if (_hideButtonOnDurationEndCoroutine != null)
			{
				_hideButtonOnDurationEndCoroutine.Stop();
			}

			gameObject.SetActive(true);

			var bundlePacksManager = BundlePacksManager.Instance;

			if (_saleTimer != null)
			{
				_saleTimer.SetActive(true);
				
				if (_saleCountdown != null)
				{
					if (bundlePacksManager.ShouldShowTimer)
					{
						_saleCountdown.gameObject.SetActive(true);
                        // Calls Refresh when the countdown finishes, so the button is re-evaluated
                        // as soon as the sale time runs out.
                        _saleCountdown.SetupCountdown(bundlePacksManager.TimeLeft, s => bundlePacksManager.FormatTimeLeftString((int)s), onCountdownComplete: Refresh);
						
						if (_noTimerLabel != null)
						{
							_noTimerLabel.gameObject.SetActive(false);
						}

						_saleCountdown.RestartCountdown();
					}
					else
					{
						// With no timer, the label text is shown instead of the countdown if it is
						// set; otherwise the whole timer area is hidden.
						if (!string.IsNullOrEmpty(bundlePacksManager.LabelInPlaceOfTimer))
						{
							if (_noTimerLabel != null)
							{
								_noTimerLabel.gameObject.SetActive(true);
								_noTimerLabel.text = bundlePacksManager.LabelInPlaceOfTimer;
							}
							
							_saleCountdown.gameObject.SetActive(false);
						}
						else
						{
							_saleTimer.SetActive(false);
						}

						// Without a countdown, nothing else notices the time running out, so this
						// poller calls Refresh once TimeLeft reaches zero.
						_hideButtonOnDurationEndCoroutine = CoroutineHelper.StartCoroutine(HideButtonOnDurationEnds());
					}
				}
			}

			if (_discountLabel != null)
			{
				_discountLabel.gameObject.SetActive(true);

				// The localized string's format placeholder is filled with DisplayedDiscount.
				string discountText = string.Format(GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("BUNDLEPACKS:PERCENT_OFF"), bundlePacksManager.DisplayedDiscount);
				_discountLabel.text = discountText;
			}
		}

		void ErrorCallback()
		{
			gameObject.SetActive(false);
		}

		/// <summary>
		/// Checks TimeLeft once per second and calls Refresh once it is zero or less.
		/// </summary>
		IEnumerator HideButtonOnDurationEnds()
		{
			while (BundlePacksManager.Instance.TimeLeft > 0)
			{
				yield return new WaitForSeconds(1.0f);
			}

			Refresh();
		}

		public void OnButtonPressed()
		{
			if (BundlePacksManager.Instance.ShouldShowBundlePack())
			{
				var controller = new BundlePackViewController();
				
				controller.Present(ViewPresentation.Immediate);
				
				S8LogIAPTracker.TrackPageView("BundlePackButton", "HUDBundlePack");
			}
		}
	}
}
