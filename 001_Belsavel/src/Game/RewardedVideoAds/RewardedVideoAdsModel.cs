/*
 * Backs the rewarded-video dialog for one placement in three roles: data source for its texts and
 * state, delegate for its button, and playback-manager delegate for the result. PlayVideo fires
 * WillPlayVideoEvent, logs a click and hands this model to the playback manager. DidPlayVideo
 * later sets ViewState, grants the next reward on success and fires DidPlayVideoEvent. Placement,
 * channel and view names come only from Configure, which the constructor calls.
 */
using Belsavel.Core;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game.RewardedVideoAds
{
    public class RewardedVideoAdsModel : IRewardedVideoAdsViewDataSource, IRewardedVideoAdsViewDelegate, IConfigurable<RewardedVideoAdsModelConfig>, IRewardedVideoAdsPlaybackManagerDelegate
    {
        public S8Event WillPlayVideoEvent;
        public S8Event<bool> DidPlayVideoEvent;

        private RewardedVideoAdsPlacement _placement;
        private string _channelName;
        private string _viewName;

        #region IRewardedVideoAdsViewDataSource

        /// <summary>
        /// ViewState keeps the enum default until DidPlayVideo sets it; no other method changes it.
        /// </summary>
        public VideoAdState ViewState { get; private set; }

        public int SecondsUntilNextVideo
        {
            get
            {
                return RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews().SecondsUntilNextVideo();
            }
        }

        public string BodyText
        {
            get
            {
                var currentState = ViewState;

                // WatchFailed picks the SDK-failure message or the generic error from the playback
                // manager's SdkFailed flag; states not listed fall through to an empty string.
                switch (currentState)
                {
                    case VideoAdState.Watch:
                        var rewardedAmountString = AppRewardedVideoAdsHelper.GetRewardedItemName(_placement);
                        return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:PROMPT_WATCH", rewardedAmountString);
                    case VideoAdState.WatchFailed:
                        var playbackManager = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
                        if (playbackManager.SdkFailed)
                        {
                          return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:SDK_FAILED");
                        }
                        else
                        {
                          return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:ERROR_MESSAGE");
                        }
                    case VideoAdState.WatchSucceeded:
                        return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:EARNED_REWARD");
                    case VideoAdState.WatchSucceededAndReachedLimit:
                        // The localized text is itself a format string that receives the remaining
                        // wait time in hours, minutes and seconds as its argument.
                        return string.Format(AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:VIDEO_PLAYED_LIMIT_REACHED"), TimeUtils.FormatInHMS(SecondsUntilNextVideo));
                }

                return string.Empty;
            }
        }

        public string RewardImage
        {
            get
            {
                return AppRewardedVideoAdsHelper.GetRewardedItemImage(_placement);
            }
        }

        public string RewardTokenString
        {
            get
            {
                var rewardAmount = AppRewardedVideoAdsHelper.GetRewardedItemAmountLabel(_placement);
                // The amount label is passed into the localized x-amount string; with "x{0}" and
                // amount "4" the token reads "x4".
                return AppStrings.Instance.StringForKey("GENERAL:X_AMOUNT_STRING", rewardAmount);
            }
        }

        public string WatchNowButtonText
        {
            get
            {
                return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:WATCH_NOW");
            }
        }

        public string WatchAgainButtonText
        {
            get
            {
                return AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:WATCH_AGAIN");
            }
        }

        #endregion

        public RewardedVideoAdsModel(RewardedVideoAdsModelConfig config)
        {
            WillPlayVideoEvent = new S8Event();
            DidPlayVideoEvent = new S8Event<bool>();

            Configure(config);
        }

        #region IConfigurable

        public void Configure(RewardedVideoAdsModelConfig config)
        {
            _placement   = config.placement;
            _channelName = config.channelName;
            _viewName    = config.viewName;
        }

        #endregion

        #region IRewardedVideoAdsViewDelegate

        /// <summary>
        /// hasWatchedOnce is only passed on to the click log; playback starts the same way either
        /// way.
        /// </summary>
        public void PlayVideo(bool hasWatchedOnce)
        {
            WillPlayVideoEvent.Invoke();
            S8LogRewardedVideoAdsTracker.LogRewardedVideoAds(RewardedVideoAdsIntent.Click, "Click", _channelName, _viewName, hasWatchedOnce);
            RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().PlayVideoWithDelegate(this);
        }

        public void TrackAfterRefresh()
        {
            var currentState = ViewState;
            // The limit-reached log is written on every call made while in that state.
            if(currentState == VideoAdState.WatchSucceededAndReachedLimit)
            {
                S8LogRewardedVideoAdsTracker.LogRewardedVideoAds(RewardedVideoAdsIntent.ViewLimitReached, "ViewLimitReached");
            }
        }

        #endregion

        #region IRewardedVideoAdsPlaybackManagerDelegate

        public void DidPlayVideo(bool success)
        {
            // A failed play sets WatchFailed, notifies listeners and returns without granting
            // anything.
            if (!success)
            {
                ViewState = VideoAdState.WatchFailed;

                DidPlayVideoEvent.Invoke(success);
                return;
            }

            var rewardedVideoAdsConfig  = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            var playbackManager         = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
            // Checking availability after the play decides between the two success states: if no
            // further video is available for the placement, the state becomes
            // WatchSucceededAndReachedLimit.
            var isVideoStillAvailable   = playbackManager.IsVideoAvailableForPlacement(_placement);

            if(isVideoStillAvailable)
            {
                ViewState = VideoAdState.WatchSucceeded;
            }
            else
            {
                ViewState = VideoAdState.WatchSucceededAndReachedLimit;
            }

            var rewardSequenceEntry = rewardedVideoAdsConfig.NextReward(_placement);

            // With no next reward entry nothing is logged or granted, but ViewState is already set
            // and listeners are still notified.
            if( rewardSequenceEntry == null )
            {
                DidPlayVideoEvent.Invoke(success);
                return;
            }

            S8LogRewardedVideoAdsTracker.LogRewardedVideoAds(RewardedVideoAdsIntent.Collect, "Collect", "RepeatableCurrency", rewardSequenceEntry.rewardId, rewardSequenceEntry.quantity, rewardSequenceEntry.rewardId);

            var rewardsGranter = AppRewardedVideoAdsRewardsGranterFactory.MakeRewardedVideoAdsRewardsGranter(rewardSequenceEntry);
            // The granter is built from the sequence entry and handed to the config, which grants
            // for this placement.
            rewardedVideoAdsConfig.GrantRewardsForPlacement(_placement, rewardsGranter);

            // The event fires last, so listeners see both the new ViewState and the granted
            // reward.
            DidPlayVideoEvent.Invoke(success);
        }

        /// <summary>
        /// Equal to the placement's current video availability; the view uses it to show or hide
        /// the watch button.
        /// </summary>
        public bool ShouldShowRewardedVideoAdsView()
        {
            var playbackManager = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
            if (! playbackManager.IsVideoAvailableForPlacement(_placement))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
