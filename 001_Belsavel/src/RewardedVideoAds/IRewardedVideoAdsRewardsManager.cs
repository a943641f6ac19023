namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Decides whether the reward of a sequence entry can be granted now (one per reward type).
	/// </summary>
	public interface IRewardedVideoAdsRewardsManager
	{
		bool CanGrantReward(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry);
	}
}
