/*
 * Holds the config that the rewarded video ads code reads. A registered instance wins; until one
 * is set, a single NullRewardedVideoAdsConfig is created on first request and reused.
 */
namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsConfigFactory
    {
        private static IRewardedVideoAdsConfig _rewardedVideoAdsConfig;
        private static IRewardedVideoAdsConfig _defaultRewardedVideoAdsConfig;

        // Methods

        public static IRewardedVideoAdsConfig GetRewardedVideoAdsConfig()
        {
            if(_rewardedVideoAdsConfig == null)
                return GetDefaultRewardedVideoAdsConfig();
            else
                return _rewardedVideoAdsConfig;
        }
        
        private static IRewardedVideoAdsConfig GetDefaultRewardedVideoAdsConfig()
        {
            if(_defaultRewardedVideoAdsConfig == null)
                _defaultRewardedVideoAdsConfig = new NullRewardedVideoAdsConfig();
            return _defaultRewardedVideoAdsConfig;
        }

        /// <summary>
        /// Passing null sends later calls back to the shared null config; objects fetched by
        /// earlier calls are not replaced.
        /// </summary>
        public static void SetRewardedVideoAdsConfig(IRewardedVideoAdsConfig rewardedVideoAdsConfig)
        {
            _rewardedVideoAdsConfig = rewardedVideoAdsConfig;
        }
    }
}
