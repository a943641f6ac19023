namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Holds the app-wide user views. Until one is set, callers share one empty RewardedVideoAdsUserViews.
	/// </summary>
	public class RewardedVideoAdsUserViewsFactory
	{
		private static IRewardedVideoAdsUserViews _userViews;
		private static IRewardedVideoAdsUserViews _defaultUserViews;

		public static IRewardedVideoAdsUserViews GetRewardedVideoAdsUserViews()
		{
			if (_userViews != null)
				return _userViews;
			if (_defaultUserViews == null)
				_defaultUserViews = new RewardedVideoAdsUserViews();
			return _defaultUserViews;
		}

		public static void SetRewardedVideoAdsUserViews(IRewardedVideoAdsUserViews userViews)
		{
			_userViews = userViews;
		}
	}
}
