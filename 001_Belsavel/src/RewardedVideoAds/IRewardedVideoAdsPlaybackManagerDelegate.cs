/*
 * Declares one callback that reports whether a video played successfully.
 */
namespace Belsavel.RewardedVideoAds
{
	public interface IRewardedVideoAdsPlaybackManagerDelegate
	{
		void DidPlayVideo(bool success);
	}
}
