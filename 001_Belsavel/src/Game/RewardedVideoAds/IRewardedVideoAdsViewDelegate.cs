/*
 * Plays a video, given whether one was already watched, and tracks after a refresh.
 */
namespace Belsavel.Game.RewardedVideoAds
{
	public interface IRewardedVideoAdsViewDelegate
	{
		void PlayVideo (bool hasWatchedOnce);
		void TrackAfterRefresh ();
	}
}
