/*
 * Placement plus view and channel names for the rewarded video ads model.
 */
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game.RewardedVideoAds
{
	public struct RewardedVideoAdsModelConfig
	{
		public RewardedVideoAdsPlacement placement;

		public string viewName;
		public string channelName;
	}
}
