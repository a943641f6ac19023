using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// The ads SDK credentials, the view limits and the reward sequence of each placement.
	/// </summary>
	public interface IRewardedVideoAdsConfig
	{
		S8Event ConfigUpdated { get; set; }
		string AppId { get; }
		string SecurityToken { get; }
		string UserId { get; }
		int BucketId { get; }
		int ConditionGroupId { get; }
		List<RewardedVideoAdsLimiterMessage> Limiter { get; }

		int MaxInterval();
		bool IsPlacementAvailable(RewardedVideoAdsPlacement placement);
		void GrantRewardsForPlacement(RewardedVideoAdsPlacement placement, IRewardedVideoAdsRewardsGranter granter);
		RewardedVideoAdsRewardSequenceEntryMessage NextReward(RewardedVideoAdsPlacement placement);
	}
}
