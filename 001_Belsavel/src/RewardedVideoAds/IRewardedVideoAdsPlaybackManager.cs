using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// Plays rewarded videos: WillPlayVideo fires before playback, DidPlayVideo with the result after.
	/// </summary>
	public interface IRewardedVideoAdsPlaybackManager
	{
		S8Event WillPlayVideo { get; set; }
		S8Event<bool> DidPlayVideo { get; set; }
		IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; }
		bool SdkFailed { get; }

		bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement);
		void PlayVideo();
		void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_);
	}
}
