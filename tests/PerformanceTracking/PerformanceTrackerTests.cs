using Belsavel.PerformanceTracking;
using Belsavel.Tests.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class PerformanceTrackerTests
	{
		/// <summary>
		/// From the start: the post-login scene's tracker tracks from its wake, its frame rate sampled as
		/// frames run and its timers started; switched off, it drops its samples and starts no timer.
		/// </summary>
		[Fact]
		public void TheStartsTrackerSamplesAndTimesUntilTrackingIsOff()
		{
			RoomRound.InStart(events =>
			{
				PerformanceTracker tracker = PerformanceTracker.PerfTracker;
				float samples = tracker.FPSLocalTracker.SamplesTaken;
				Engine.Run(33, 1f / 16f);

				Assert.True(tracker.FPSLocalTracker.SamplesTaken > samples);
				Assert.True(tracker.StartTrackingKey(TrackingKey.kLoginTrackingKey));
				tracker.EnablePerformanceTracking(false);
				Assert.Equal(0, tracker.FPSLocalTracker.SamplesTaken);
				Assert.False(tracker.StartTrackingKey(TrackingKey.kLoginTrackingKey));
			});
		}

		[Fact]
		public void ADialogShownTwiceGivesOneMessageWithBothShows()
		{
			Engine.Reset();
			var tracker = new GameObject("dialogs").AddComponent<DialogShowTimeTracker>();
			tracker.EnableTimeTracking(true);
			for (int i = 0; i < 2; i++)
			{
				tracker.StartTimer("Store");
				tracker.EndTimer("Store");
			}

			var messages = tracker.FlushData();
			Assert.Single(messages);
			Assert.Equal(2, messages[0].shownCount);
			Assert.Null(tracker.FlushData());
		}
	}
}
