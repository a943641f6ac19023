/*
 * Keeps a small rewarded-ad icon in sync with the reward for one placement, refreshing container
 * visibility, amount label and image on enable and again after every video the playback manager
 * reports. IsVisible and VisibilityUpdated track only the container state, and subscribers are
 * notified only when IsVisible actually flips. The DidPlayVideo subscription is added in OnEnable
 * and removed in OnDisable, so refreshes happen only while the component is enabled.
 */
using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.RewardedVideoAds
{
	public class RewardedVideoAdsIcon : MonoBehaviour, IVisibilityNotifier
	{
        [SerializeField]
        private RewardedVideoAdsPlacement _placement;

        [Tooltip("This container will be set as inactive if it is referenced, when no rewarded video ads ara available.")]
        [SerializeField]
        private GameObject _container = null;

        [Tooltip("If set, the amount will be updated with the next rewarded amount for watch to earn")]
        [SerializeField]
        private FontController _rewardAmount = null;

        [Tooltip("If not empty, the label will be formatter using this value. i.e: x{0} will show x4 if amount is 4. It is Mandatory to use a localization string such as GENERAL:X_AMOUNT_STRING which will contain x{0}")]
        [SerializeField]
        private string _rewardAmountFormat = null;

        [Tooltip("If set, the icon will be updated with the next rewarded icon")]
        [SerializeField]
        private Image _rewardImage = null;

        /// <summary>
        /// Starting the event with an empty handler lets Refresh invoke it without a null check
        /// when nobody has subscribed.
        /// </summary>
        private event VisibilityEvent VisibilityEvent = (bool a) => { ; };

        #region IVisibilityNotifier

        public event VisibilityEvent VisibilityUpdated
        {
            add { VisibilityEvent += value; }
            remove { VisibilityEvent -= value; }
        }

        public bool IsVisible { get; private set; }

        #endregion

		private void OnEnable()
		{
            // Destroying the component if not valid, so we are not subscribing to an event and keeping the object alive
            if (_placement == default(RewardedVideoAdsPlacement))
            {
                Destroy(this);
                return;
            }

            Refresh();
            RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().DidPlayVideo += HandleDidPlayVideo;
		}

        private void OnDisable()
        {
            RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().DidPlayVideo -= HandleDidPlayVideo;
        }

        private void Refresh()
        {
            // Visibility is tracked only when a container is referenced; without one IsVisible
            // stays false and the label and image are always updated.
            if (_container != null)
            {
                bool isRewardAvailable = AppRewardedVideoAdsHelper.HasWatchToEarnRewards(_placement);
                _container.SetActive(isRewardAvailable);
                // With no reward available the method returns here, leaving the label and image as
                // they were.
                if (!isRewardAvailable)
                {
                    if (IsVisible)
                    {
                        IsVisible = false;
                        VisibilityEvent(false);
                    }
                    return;
                }
                else if (!IsVisible)
                {
                    IsVisible = true;
                    VisibilityEvent(true);
                }
            }

            var rewardAmount = AppRewardedVideoAdsHelper.GetRewardedItemAmountLabel(_placement);
            var rewardImage  = AppRewardedVideoAdsHelper.GetRewardedItemImage(_placement);

			// The format is a localization key whose string takes the amount as its argument; a
			// key mapping to "x{0}" with amount "4" gives "x4".
			if (!string.IsNullOrEmpty(_rewardAmountFormat))
			{
				rewardAmount = AppStrings.Instance.StringForKey(_rewardAmountFormat, rewardAmount);
			}

			if(_rewardAmount != null)
			{
				_rewardAmount.text = rewardAmount;
			}

			if (_rewardImage != null)
			{
				var rewardName = rewardImage;
				// Loading is skipped when the Image's name already equals the reward image name.
				if (rewardName.Equals(_rewardImage.name) == false)
				{
					_rewardImage.AsyncLoadSprite(rewardName);
				}
			}
        }

        #region Event Handling

		/// <summary>
		/// The result is not used; the icon refreshes after both successful and failed plays.
		/// </summary>
		void HandleDidPlayVideo(bool result)
		{
			Refresh();
		}

        #endregion
	}
}
