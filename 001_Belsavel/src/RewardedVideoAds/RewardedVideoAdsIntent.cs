namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Funnel steps of the rewarded-video analytics rows (the tracker's funnelStep column).
	/// </summary>
	public static class RewardedVideoAdsIntent
	{
		public const int Click = 1;
		public const int Collect = 2;
		public const int ViewLimitReached = 3;
	}
}
