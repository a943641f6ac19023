using System.Collections.Generic;
using Belsavel.PerformanceTracking;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class PerformanceTierTests
	{
		class Listener : IPerformanceListener
		{
			public readonly List<PerformanceTier[]> Changes = new List<PerformanceTier[]>();
			readonly PerformanceTier[] _tiers;
			public Listener(params PerformanceTier[] tiers) { _tiers = tiers; }
			public void UpdateOnTierChange(PerformanceTier lastTier, PerformanceTier newTier) { Changes.Add(new[] { lastTier, newTier }); }
			public int TrackingPriority() { return 0; }
			public IEnumerable<PerformanceTier> GetTiers() { return _tiers; }
		}

		[Fact]
		public void ALowServerTrackedFrameRateMovesListenersToTheDegenerateTier()
		{
			Engine.Reset();
			var handler = new PerformanceFuzzyHandler(60);
			var listener = new Listener(PerformanceTier.DEGENERATE, PerformanceTier.MEDIUM);
			handler.AddListener(listener);
			FPSServerTracker.OnSampleTaken += handler.UpdateOnTrackPerformance;
			try
			{
				var tracker = new GameObject("fps").AddComponent<FPSServerTracker>();
				tracker.SetEnableFPSTracking(true);
				Engine.Run(40, 0.1f);
			}
			finally
			{
				FPSServerTracker.OnSampleTaken -= handler.UpdateOnTrackPerformance;
			}

			Assert.Equal(PerformanceTier.DEGENERATE, handler.CurrentTier);
			Assert.Single(listener.Changes);
			Assert.Equal(new[] { PerformanceTier.ULTRA, PerformanceTier.DEGENERATE }, listener.Changes[0]);
		}

		[Fact]
		public void ARisingFrameRateClimbsOnlyToTheHighestTierBelowIt()
		{
			var handler = new PerformanceFuzzyHandler(60);
			for (int i = 0; i < 5; i++)
				handler.UpdateOnTrackPerformance(10);
			Assert.Equal(PerformanceTier.DEGENERATE, handler.CurrentTier);

			for (int i = 0; i < 5; i++)
				handler.UpdateOnTrackPerformance(40);
			Assert.Equal(PerformanceTier.MEDIUM, handler.CurrentTier);
		}

		[Fact]
		public void FlushingTheServerTrackerReportsTheSamplesAndStartsOver()
		{
			Engine.Reset();
			var tracker = new GameObject("fps").AddComponent<FPSServerTracker>();
			tracker.SetEnableFPSTracking(true);
			Engine.Run(33, 1f / 16f);

			var sample = tracker.FlushData();

			Assert.Equal(16f, sample.fpsAvg, 3);
			Assert.Equal(16f, sample.fpsMin, 3);
			Assert.Equal(0, tracker.SamplesTaken);
		}
	}
}
