/*
 * Holds the playback manager that the rewarded video ads code uses. A registered manager wins;
 * until one is set, a single NullRewardedVideoAdsPlaybackManager is created on first request and
 * reused.
 */
namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsPlaybackManagerFactory
    {
        private static IRewardedVideoAdsPlaybackManager _rewardedVideoAdsPlaybackManager;
        private static IRewardedVideoAdsPlaybackManager _defaultRewardedVideoAdsPlaybackManager;

        // Rewarded Video Ads Playback Manager methods

        public static IRewardedVideoAdsPlaybackManager GetRewardedVideoAdsPlaybackManager()
        {
            if(_rewardedVideoAdsPlaybackManager == null)
                return GetDefaultRewardedVideoAdsPlaybackManager();
            else
                return _rewardedVideoAdsPlaybackManager;
        }
        
        private static IRewardedVideoAdsPlaybackManager GetDefaultRewardedVideoAdsPlaybackManager()
        {
            if(_defaultRewardedVideoAdsPlaybackManager == null)
                _defaultRewardedVideoAdsPlaybackManager = new NullRewardedVideoAdsPlaybackManager();
            return _defaultRewardedVideoAdsPlaybackManager;
        }

        /// <summary>
        /// Later calls get the new manager, but objects that were handed one earlier, such as a
        /// RewardedVideoAdsBGMMuter, keep listening to the old instance.
        /// </summary>
        public static void SetRewardedVideoAdsPlaybackManager(IRewardedVideoAdsPlaybackManager rewardedVideoAdsPlaybackManager)
        {
            _rewardedVideoAdsPlaybackManager = rewardedVideoAdsPlaybackManager;
        }
    }
}
