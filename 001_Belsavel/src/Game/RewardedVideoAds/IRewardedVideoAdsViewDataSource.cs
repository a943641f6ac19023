namespace Belsavel.Game.RewardedVideoAds
{
	public enum VideoAdState
	{
		Watch,
		WatchFailed,
		WatchSucceeded,
		/// <summary>
		/// Success that also used up the watch limit, so no watch-again choice follows.
		/// </summary>
		WatchSucceededAndReachedLimit
	}

	public interface IRewardedVideoAdsViewDataSource 
	{
		VideoAdState ViewState { get; }
		/// <summary>
		/// Countdown shown until another video may be watched.
		/// </summary>
		int SecondsUntilNextVideo { get; }
		string BodyText { get; }
		string RewardTokenString { get; }
		string RewardImage { get; }
		string WatchNowButtonText { get; }
		string WatchAgainButtonText { get; }

		// Called to verify that application logic doesn't prevent the view from appearing before
		// the shutter animation (without animating the view).
		bool ShouldShowRewardedVideoAdsView ();
	}
}
