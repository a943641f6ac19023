/*
 * Simulates rewarded video playback without showing any video. Availability depends only on the
 * view cooldown and the placement config, and PlayVideo reports its result as soon as it is
 * called.
 */
using System;
using Belsavel.Core;
namespace Belsavel.RewardedVideoAds
{
    public class EditorRewardedAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {
        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }
        public bool SdkFailed => false;
        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; private set; }

        public EditorRewardedAdsPlaybackManager()
        {
            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();
        }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            if (!IsVideoAvailable())
            {
                return false;
            }

            var appConfig = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            if (!appConfig.IsPlacementAvailable(placement))
            {
                return false;
            }
            return true;
        }

        public void PlayVideo()
        {
            WillPlayVideo.Invoke();
            // The result is whether the cooldown has run out; placement is not checked here.
            // WillPlayVideo fires first even when the result is false.
            NotifyDidPlayVideo(IsVideoAvailable());
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            Delegate = delegate_;
            PlayVideo();
        }

        private bool IsVideoAvailable()
        {
            IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            if (userViews.SecondsUntilNextVideo() > 0)
            {
                return false;
            }
            return true;
        }

        private void NotifyDidPlayVideo(bool result)
        {
            if (result)
            {
                // A successful play records the current time as a seen video, which the cooldown
                // later reads; this happens before any notification.
                RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews().AddSeenVideoTimestamp((int) TimeUtils.Now);
            }

            if (Delegate != null)
            {
                Delegate.DidPlayVideo(result);
                // The delegate is notified once and then cleared, so a later PlayVideo without a
                // delegate does not reach it; the DidPlayVideo event fires on every call.
                Delegate = null;
            }
            DidPlayVideo.Invoke(result);
        }
    }
}
