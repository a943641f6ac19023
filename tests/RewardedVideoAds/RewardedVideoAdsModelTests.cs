/*
 * Checks the rewarded-video model for the daily-bonus placement when it is wired to one 60-second
 * limiter, an empty view history and the editor playback manager. The first play succeeds and
 * reports that the limit is reached. The second play fails, and DidPlayVideoEvent reports both
 * outcomes in order.
 */
using System.Collections.Generic;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.RewardedVideoAds;
using Xunit;

namespace Belsavel.Tests.RewardedVideoAds
{
	public class RewardedVideoAdsModelTests
	{
		[Fact]
		public void WatchingFromTheDialogReachesTheLimitThenFailsUntilItPasses()
		{
			var config = new NullRewardedVideoAdsConfig();
			// A single 60-second limiter lets one view through, then holds the next until a minute
			// has passed.
			config.Limiter.Add(new RewardedVideoAdsLimiterMessage { seconds = 60 });
			RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(config);
			RewardedVideoAdsUserViewsFactory.SetRewardedVideoAdsUserViews(new RewardedVideoAdsUserViews());
			RewardedVideoAdsPlaybackManagerFactory.SetRewardedVideoAdsPlaybackManager(new EditorRewardedAdsPlaybackManager());
			var model = new RewardedVideoAdsModel(new RewardedVideoAdsModelConfig { placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus });
			var results = new List<bool>();
			// Collecting every outcome the model raises lets the last assertion check order as
			// well as values.
			model.DidPlayVideoEvent += results.Add;

			model.PlayVideo(false);
			// The one allowed view both succeeds and fills the limiter, so the model reports the
			// combined state rather than plain success.
			Assert.Equal(VideoAdState.WatchSucceededAndReachedLimit, model.ViewState);

			model.PlayVideo(true);
			Assert.Equal(VideoAdState.WatchFailed, model.ViewState);
			Assert.Equal(new[] { true, false }, results);
		}
	}
}
