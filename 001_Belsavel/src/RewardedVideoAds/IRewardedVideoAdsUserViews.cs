namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// The videos the player has watched: when, and how far each reward sequence has gone.
	/// </summary>
	public interface IRewardedVideoAdsUserViews
	{
		int SecondsUntilNextVideo();
		void AddSeenVideoTimestamp(int timestamp);
		UserRewardedVideoAdsRewardSequenceDataMessage UserViewsForSequence(int sequenceId);
	}
}
