/*
 * Exercises the view history that limits rewarded video. It covers the editor playback manager
 * reporting outcomes to both its delegate and its event, how several limiters bound the wait
 * against timestamps of seen videos, and per-sequence progress records. UseLimiters installs a
 * fresh config and a fresh views store at the start of each test, because both factories hold
 * shared state that would otherwise carry over from earlier tests.
 */
using System.Collections.Generic;
using Belsavel.RewardedVideoAds;
using Xunit;

namespace Belsavel.Tests.RewardedVideoAds
{
	public class RewardedVideoPlaybackTests
	{
		/// <summary>
		/// Records each outcome the manager hands its delegate, in call order.
		/// </summary>
		class Watcher : IRewardedVideoAdsPlaybackManagerDelegate
		{
			public readonly List<bool> Results = new List<bool>();
			public void DidPlayVideo(bool success) { Results.Add(success); }
		}

		/// <summary>
		/// Called with no arguments it leaves the limiter list empty. It also always replaces the
		/// user views, so timestamps from an earlier test never count.
		/// </summary>
		static void UseLimiters(params int[] seconds)
		{
			var config = new NullRewardedVideoAdsConfig();
			foreach (int s in seconds)
				config.Limiter.Add(new RewardedVideoAdsLimiterMessage { seconds = s });
			RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(config);
			RewardedVideoAdsUserViewsFactory.SetRewardedVideoAdsUserViews(new RewardedVideoAdsUserViews());
		}

		[Fact]
		public void AWatchedVideoIsReportedAndTheLimiterHoldsBackTheNextOne()
		{
			UseLimiters(60);
			var manager = new EditorRewardedAdsPlaybackManager();
			var heard = new List<bool>();
			manager.DidPlayVideo += heard.Add;
			var watcher = new Watcher();

			// The same delegate plays twice in a row: the first view fills the 60-second limiter,
			// so the second must fail.
			manager.PlayVideoWithDelegate(watcher);
			manager.PlayVideoWithDelegate(watcher);

			Assert.Equal(new[] { true, false }, watcher.Results);
			Assert.Equal(new[] { true, false }, heard);
			int wait = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews().SecondsUntilNextVideo();
			// The range allows up to two seconds of clock movement between the recorded view and
			// this read, since the wait is 60 minus the seconds elapsed.
			Assert.InRange(wait, 58, 60);
		}

		[Fact]
		public void EachLimiterBoundsTheViewAtItsPlaceFromTheNewest()
		{
			UseLimiters(3600, 10);
			var views = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
			int now = (int)Belsavel.Core.TimeUtils.Now;

			// With one view 100 s old, only the 10-second bound has a view to hold, and 10 − 100
			// is below zero, so the wait is 0.
			views.AddSeenVideoTimestamp(now - 100);
			Assert.Equal(0, views.SecondsUntilNextVideo());

			views.AddSeenVideoTimestamp(now - 50);
			// A second view 50 s old puts the view 100 s old under the 3600-second bound: 3600 −
			// 100 = 3500, less up to two seconds of clock movement.
			Assert.InRange(views.SecondsUntilNextVideo(), 3498, 3500);
		}

		[Fact]
		public void ASequenceNeverSeenStartsEmptyAndKeepsItsProgress()
		{
			UseLimiters();
			var views = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();

			// Sequence 7 was never seen, so its record starts empty with a start timestamp of 0.
			var first = views.UserViewsForSequence(7);
			first.lastSequenceIndex = 2;

			Assert.Equal(0, first.startTimestamp);
			// A second lookup sees the index set through the first record, so progress on a
			// sequence persists in the views store.
			Assert.Equal(2, views.UserViewsForSequence(7).lastSequenceIndex);
		}
	}
}
