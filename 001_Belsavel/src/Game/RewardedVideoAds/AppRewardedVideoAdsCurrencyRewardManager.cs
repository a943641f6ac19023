/*
 * Reward manager for currency rewards; CanGrantReward ignores the sequence entry and returns true
 * for every one.
 */
using Belsavel.RewardedVideoAds;
using Belsavel.Currency;

namespace Belsavel.Game.RewardedVideoAds
{
	public class AppRewardedVideoAdsCurrencyRewardManager : IRewardedVideoAdsRewardsManager
	{
		public AppRewardedVideoAdsCurrencyRewardManager ()
		{
		}
				
		public bool CanGrantReward(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
		{
			// Currency rewards can always be granted.
			return true;
		}
	}
}
