using Belsavel.PerformanceTracking;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class PerformanceTrackerTests
	{
		[Fact]
		public void TheLoginSpanBecomesOneLoadTimeEvent()
		{
			Engine.Reset();
			var tracker = new GameObject("perf").AddComponent<PerformanceTracker>();
			tracker.EnablePerformanceTracking(true);

			Assert.True(tracker.StartTrackingKey(TrackingKey.kLoginTrackingKey));
			Assert.True(tracker.EndTrackingKey(TrackingKey.kLoginTrackingKey));
			Assert.False(tracker.EndTrackingKey(TrackingKey.kLoginTrackingKey));

			var events = tracker.LoadTimeTracker.FlushData();
			Assert.Single(events);
			Assert.Equal("login", events[0].identifier);
			Assert.False(tracker.LoadTimeTracker.HasData());
		}

		[Fact]
		public void TimersDoNotStartWhileTrackingIsOff()
		{
			Engine.Reset();
			var tracker = new GameObject("perf").AddComponent<PerformanceTracker>();

			Assert.False(tracker.StartTrackingKey(TrackingKey.kLoginTrackingKey));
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
