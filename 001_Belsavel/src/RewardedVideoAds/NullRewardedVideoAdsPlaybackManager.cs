/*
 * Placeholder playback manager that the factory returns until a real one is set. It creates both
 * events so listeners can subscribe, reports no video for any placement, and its request and play
 * calls do nothing.
 */
using System;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {
        public NullRewardedVideoAdsPlaybackManager()
        {
            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();

            S8Debug.LogMethod();
        }

        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }
        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; set; }
        public bool SdkFailed { get; set; }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            return false;
        }

        public void RequestVideo()
        {
            AssertConfigNotSet();
        }

        /// <summary>
        /// Neither play method raises an event or calls the delegate, so a caller waiting for
        /// DidPlayVideo gets no answer.
        /// </summary>
        public void PlayVideo()
        {
            AssertConfigNotSet();
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            AssertConfigNotSet();
        }

        /// <summary>
        /// The body is empty, so each call to it has no effect.
        /// </summary>
        private void AssertConfigNotSet()
        {
        }
    }
}
