/*
 * Stands in for the rewarded video ads config when no real one has been registered with the
 * factory. Every query logs a notice and returns an answer that keeps ads off, so callers get a
 * usable object instead of null. Its lists and event start non-null, while AppId, SecurityToken
 * and UserId stay null and BucketId stays 0 unless assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsConfig : IRewardedVideoAdsConfig 
    {
        public NullRewardedVideoAdsConfig()
        {
            // Empty lists rather than null let callers read Count or iterate without checks.
            Limiter = new List<RewardedVideoAdsLimiterMessage>();
            SeenVideoTimestamps = new List<int>();
            ConfigUpdated = new S8Event();
        }

        // IRewardedVideoAdsConfig methods

        public S8Event ConfigUpdated { get; set; }
        public string AppId { get; set; }
        public string SecurityToken { get; set; }
        public string UserId { get; set; }
        public int BucketId { get; set; }
        public List<int> SeenVideoTimestamps { get; set; }
        public int ConditionGroupId { get; set; }
        public List<RewardedVideoAdsLimiterMessage> Limiter { get; set; }

        /// <summary>
        /// Zero means there is no limiter interval.
        /// </summary>
        public int MaxInterval()
        {
            AssertConfigNotSet();
            return 0;
        }
        
        public bool IsPlacementAvailable(RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            return false;
        }
        
        public void GrantRewardsForPlacement(RewardedVideoAdsPlacement placement, IRewardedVideoAdsRewardsGranter granter)
        {
            AssertConfigNotSet();
        }
        
        public RewardedVideoAdsRewardSequenceEntryMessage NextReward(RewardedVideoAdsPlacement placement)
        {
            AssertConfigNotSet();
            return null;
        }

        /// <summary>
        /// It only writes a log line and does not throw, so each caller goes on to return its
        /// default value.
        /// </summary>
        private void AssertConfigNotSet()
        {
            Debug.Log("RewardedVideoAdsConfig not set. Please use either the shared RewardedVideoAdsConfig or an AppRewardedVideoAdsConfig that calls RewardedVideoAdsConfigFactory::SetRewardedVideoAdsConfig");
        }
    }
}
