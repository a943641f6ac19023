/*
 * Static helpers that describe a placement's next rewarded-video reward to the UI. Each label
 * method asks the rewarded video ads config for the placement's next reward entry and builds a
 * currency reward from its currency group. It then reads the amount, thumbnail or name of that
 * reward's single currency amount. HasWatchToEarnRewards asks the playback manager instead, so it
 * reports video availability rather than whether a next entry exists.
 */
using Belsavel.RewardedVideoAds;
using Belsavel.Currency;

namespace Belsavel.Game.RewardedVideoAds
{
	public static class AppRewardedVideoAdsHelper
	{
		public static string GetRewardedItemAmountLabel(RewardedVideoAdsPlacement placement)
		{
			RewardedVideoAdsRewardSequenceEntryMessage message = GetNextWatchToEarnMessage(placement);
			// A placement with no next reward yields an empty label. The image and name methods do
			// the same.
			if (message == null)
			{
				return string.Empty;
			}

			ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(message.currencyRewardGroup);

			return currencyReward.GetSingularCurrencyAmount().Amount.ToString();
		}

		public static string GetRewardedItemImage(RewardedVideoAdsPlacement placement)
		{
			RewardedVideoAdsRewardSequenceEntryMessage message = GetNextWatchToEarnMessage(placement);
			if (message == null)
			{
				return string.Empty;
			}

			ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(message.currencyRewardGroup);

			return currencyReward.GetSingularCurrencyAmount().GetCurrencyThumbnail();
		}

		public static string GetRewardedItemName(RewardedVideoAdsPlacement placement)
		{
			RewardedVideoAdsRewardSequenceEntryMessage message = GetNextWatchToEarnMessage(placement);
			if (message == null)
			{
				return string.Empty;
			}

			ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(message.currencyRewardGroup);

			return currencyReward.GetSingularCurrencyAmount().GetCurrencyName();
		}

		public static bool HasWatchToEarnRewards(RewardedVideoAdsPlacement placement)
		{
			return RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().IsVideoAvailableForPlacement(placement);
		}

		private static RewardedVideoAdsRewardSequenceEntryMessage GetNextWatchToEarnMessage(RewardedVideoAdsPlacement placement)
		{
			IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
			return config.NextReward(placement);
		}
	}
}
