/*
 * Exercises LoadTimeTracker's timers. StartTimer and EndTimer pair up by name,
 * EndTimerWithOverrideData files a component's time under a named step and raises
 * GameLoadingStepCompleted, and FlushData returns the queued rows and empties the queue. After
 * PlayerPrefs is cleared, only the first row recorded is flagged as a first launch, and with
 * tracking off no timer starts or ends.
 */
using Belsavel.PerformanceTracking;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class LoadTimeTrackerTests
	{
		/// <summary>
		/// Every test starts from a reset engine and empty PlayerPrefs, so first-launch state from
		/// an earlier test cannot leak in; tracking is switched on before any timer is used.
		/// </summary>
		static LoadTimeTracker NewTracker()
		{
			Engine.Reset();
			PlayerPrefs.DeleteAll();
			var tracker = new GameObject("perf").AddComponent<LoadTimeTracker>();
			tracker.EnableTimeTracking(true);
			return tracker;
		}

		[Fact]
		public void ATimedLoadComponentIsQueuedUnderItsStepAndFlushedOnce()
		{
			var tracker = NewTracker();
			string completedStep = null;
			LoadTimeTracker.GameLoadingStepCompletedCallback onStep = data => completedStep = data.LoadStepIdentifier;
			LoadTimeTracker.GameLoadingStepCompleted += onStep;
			try
			{
				Assert.True(tracker.StartTimer(LoadTimeTracker.LoadTimeComponents.CacheLoader.ToString()));
				// The override names the step "login", so the flushed row's identifier is the step
				// while its subcategory is the component's name.
				Assert.True(tracker.EndTimerWithOverrideData(LoadTimeTracker.LoadTimeComponents.CacheLoader, "login"));
			}
			finally
			{
				LoadTimeTracker.GameLoadingStepCompleted -= onStep;
			}

			Assert.Equal("login", completedStep);
			var sent = tracker.FlushData();
			Assert.Single(sent);
			Assert.Equal("login", sent[0].identifier);
			Assert.Equal("CacheLoader", sent[0].subcategory);
			Assert.True(sent[0].isFirstLaunch);
			Assert.False(tracker.HasData());
		}

		[Fact]
		public void OnlyTheFirstLoadEverIsAFirstLaunch()
		{
			var tracker = NewTracker();
			tracker.StartTimer("launch");
			tracker.EndTimer("launch");
			tracker.StartTimer("login");
			tracker.EndTimer("login");

			var sent = tracker.FlushData();
			// The "launch" row comes first in the flushed list and carries the first-launch flag;
			// "login", recorded in the same session, does not.
			Assert.True(sent[0].isFirstLaunch);
			Assert.False(sent[1].isFirstLaunch);
		}

		[Fact]
		public void ATimerEndsOnlyOnceAndNotWhileTrackingIsOff()
		{
			var tracker = NewTracker();
			tracker.StartTimer("launch");
			// A second StartTimer for a running name returns false, and a timer that has ended
			// cannot end again.
			Assert.False(tracker.StartTimer("launch"));
			Assert.True(tracker.EndTimer("launch"));
			Assert.False(tracker.EndTimer("launch"));

			// Once tracking is off, HasData reports nothing, even though "launch" was just timed.
			tracker.EnableTimeTracking(false);
			Assert.False(tracker.HasData());
			Assert.False(tracker.StartTimer("login"));
			Assert.False(tracker.EndTimerWithOverrideData(LoadTimeTracker.LoadTimeComponents.CacheLoader, "login"));
		}
	}
}
