/*
 * Reward granter that grants nothing: GrantRewards ignores all four arguments and only logs the
 * method call.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
    public class NullRewardedVideoAdsRewardsGranter : IRewardedVideoAdsRewardsGranter
    {
        // IRewardedVideoAdsRewardsGranter methods

        public void GrantRewards(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, UserRewardedVideoAdsRewardSequenceDataMessage userViews, RewardedVideoAdsPlacement placement, int bucketId)
        {
            S8Debug.LogMethod();
        }
    }
}
