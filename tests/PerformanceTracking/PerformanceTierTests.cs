/*
 * Connects the FPSServerTracker's samples to a PerformanceFuzzyHandler through the static
 * OnSampleTaken event, then checks the tier the handler settles on and what its listeners hear.
 * The handler starts at ULTRA: ten frames per second drive it to DEGENERATE, and forty bring it
 * back only to MEDIUM. The last test goes through PerformanceHandlerFactory's shared handler. It
 * swaps in a fresh handler by reflection and restores the old one afterwards, so later tests see
 * the original.
 */
using System.Collections.Generic;
using System.Reflection;
using Belsavel.PerformanceTracking;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PerformanceTracking
{
	public class PerformanceTierTests
	{
		/// <summary>
		/// Records every (last, new) tier pair it is told about and offers only the tiers passed to
		/// its constructor.
		/// </summary>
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
			// The static event outlives the test, so the handler is unsubscribed in finally to
			// keep later tests' samples away from it.
			FPSServerTracker.OnSampleTaken += handler.UpdateOnTrackPerformance;
			try
			{
				var tracker = new GameObject("fps").AddComponent<FPSServerTracker>();
				tracker.SetEnableFPSTracking(true);
				// Forty frames of 0.1 s each are a steady 10 fps.
				Engine.Run(40, 0.1f);
			}
			finally
			{
				FPSServerTracker.OnSampleTaken -= handler.UpdateOnTrackPerformance;
			}

			Assert.Equal(PerformanceTier.DEGENERATE, handler.CurrentTier);
			// The listener hears a single change, straight from the starting ULTRA tier to
			// DEGENERATE.
			Assert.Single(listener.Changes);
			Assert.Equal(new[] { PerformanceTier.ULTRA, PerformanceTier.DEGENERATE }, listener.Changes[0]);
		}

		[Fact]
		public void ARisingFrameRateClimbsOnlyToTheHighestTierBelowIt()
		{
			// Here samples go straight into the handler, with no tracker or engine frames: five at
			// 10 fps reach DEGENERATE, and five at 40 fps lift it only as far as MEDIUM.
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

			// Compared to one decimal place; every frame lasts 1/16 s, so the minimum equals the
			// average.
			Assert.Equal(16f, sample.fpsAvg, 1);
			Assert.Equal(16f, sample.fpsMin, 1);
			// FlushData also clears the samples, so the next report starts over.
			Assert.Equal(0, tracker.SamplesTaken);
		}

		/// <summary>
		/// An animation set to pause (a prefab's serialized mode) joins the game's shared handler on
		/// Awake; the tracked frame rate then stops its Animator in the degenerate tier and starts it
		/// again in the medium one.
		/// </summary>
		[Fact]
		public void APausingAnimationStopsItsAnimatorAtALowFrameRateAndRestartsItWhenTheRateRecovers()
		{
			Engine.Reset();
			// The factory keeps its handler in a private static field, which the test reads first
			// so the finally block can put it back.
			FieldInfo shared = typeof(PerformanceHandlerFactory).GetField("_performanceHandler", BindingFlags.NonPublic | BindingFlags.Static);
			object before = shared.GetValue(null);
			PerformanceHandlerFactory.SetHandler(new PerformanceFuzzyHandler(60));
			try
			{
				var tracker = new GameObject("fps").AddComponent<FPSServerTracker>();
				tracker.SetEnableFPSTracking(true);
				var character = new GameObject("Character");
				// The object stays inactive until the private mode field is set by reflection, so
				// Awake runs only once PAUSE is in place.
				character.SetActive(false);
				Animator animator = character.AddComponent<Animator>();
				var listener = character.AddComponent<AnimationPerformanceListener>();
				typeof(AnimationPerformanceListener).GetField("_optimizationMode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(listener, AnimationPerformanceListener.OptimizationMode.PAUSE);
				character.SetActive(true);

				// A steady 10 fps drives the shared handler to DEGENERATE, which stops the
				// Animator.
				Engine.Run(40, 0.1f);
				Assert.False(animator.enabled);

				// 160 frames of 1/40 s, four seconds at 40 fps, bring the tier back to MEDIUM, and
				// the Animator restarts.
				Engine.Run(160, 1f / 40f);
				Assert.True(animator.enabled);
			}
			finally
			{
				// The engine is reset before the old handler is restored, so the objects made here
				// are gone before the original handler returns.
				Engine.Reset();
				shared.SetValue(null, before);
			}
		}
	}
}
