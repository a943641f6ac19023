namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Where in the game a rewarded video is offered. The server maps each to a reward sequence.
	/// 0 means "not set".
	/// </summary>
	public enum RewardedVideoAdsPlacement
	{
		RewardedVideoAdsPlacementNone = 0,
		RewardedVideoAdsPlacementDailyBonus = 1,
	}
}
