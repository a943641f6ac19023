/*
 * Drives an FPSTracker through simulated frames: 33 frames of 1/16 s, just over two seconds, yield
 * four samples averaging 16 fps, and switching tracking off clears the sample count even while
 * frames keep running.
 */
using Belsavel.PerformanceTracking;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class FPSTrackerTests
	{
		[Fact]
		public void SamplesTheFrameRateWhileEnabledAndResetsWhenDisabled()
		{
			Engine.Reset();
			var tracker = new GameObject("fps").AddComponent<FPSTracker>();
			tracker.SetEnableFPSTracking(true);
			Engine.Run(33, 1f / 16f);

			Assert.Equal(4, tracker.SamplesTaken);
			Assert.InRange(tracker.FrameRateAverage, 15.99f, 16.01f);

			tracker.SetEnableFPSTracking(false);
			Engine.Run(33, 1f / 16f);
			Assert.Equal(0, tracker.SamplesTaken);
		}
	}
}
