namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Gives the player the reward of a sequence entry once a video was watched.
	/// </summary>
	public interface IRewardedVideoAdsRewardsGranter
	{
		void GrantRewards(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, UserRewardedVideoAdsRewardSequenceDataMessage userViews, RewardedVideoAdsPlacement placement, int bucketId);
	}
}
