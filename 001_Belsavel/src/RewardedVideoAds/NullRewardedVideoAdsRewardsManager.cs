/*
 * Fallback rewards manager for reward types with no registered manager. One shared, lazily created
 * instance logs a notice and answers every CanGrantReward with false.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsRewardsManager : IRewardedVideoAdsRewardsManager
    {
        private static NullRewardedVideoAdsRewardsManager _instance;
        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static NullRewardedVideoAdsRewardsManager Instance { get { if (_instance == null) _instance = new NullRewardedVideoAdsRewardsManager(); return _instance; } }
        
        // IRewardedVideoAdsRewardsManager methods
        
        public bool CanGrantReward(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            AssertConfigNotSet();
            // False keeps a placement unavailable whenever its next reward type has no manager.
            return false;
        }

        private void AssertConfigNotSet()
        {
            Debug.Log("RewardedVideoAdsRewardsManager not set. Please use either the shared RewardedVideoAdsRewardsManager or an AppRewardedVideoAdsRewardsManager that calls RewardedVideoAdsRewardsManagerFactory::SetDefaultRewardedVideoAdsRewardsManager");
        }
    }
}
