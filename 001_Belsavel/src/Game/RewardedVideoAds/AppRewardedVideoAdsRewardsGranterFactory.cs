/*
 * Picks the granter for a rewarded-video sequence entry. Currency entries get an
 * AppRewardedVideoAdsCurrencyRewardGranter, and any other reward type gets a
 * NullRewardedVideoAdsRewardsGranter.
 */
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game.RewardedVideoAds
{
	public class AppRewardedVideoAdsRewardsGranterFactory
	{
		public AppRewardedVideoAdsRewardsGranterFactory()
		{
		}

		public static IRewardedVideoAdsRewardsGranter MakeRewardedVideoAdsRewardsGranter(RewardedVideoAdsRewardSequenceEntryMessage entryMessage)
		{
			// Support only currency rewards currently.
			if (entryMessage.rewardType != RewardedVideoAdsRewardsManagerFactory.CURRENCY_REWARD)
			{
				return new NullRewardedVideoAdsRewardsGranter();
			}

			AppRewardedVideoAdsCurrencyRewardGranter granter = new AppRewardedVideoAdsCurrencyRewardGranter();

			return granter;
		}
	}
}
