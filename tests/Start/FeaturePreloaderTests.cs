/*
 * Checks that the feature preloader completes exactly once, after every added feature reports
 * complete, and that a feature already complete before StartListening counts.
 */
using System;
using Belsavel.Core.Initialization;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class FeaturePreloaderTests
	{
		/// <summary>
		/// Complete sets Progress to 1 before raising the events, so a listener that reads Progress
		/// sees 1.
		/// </summary>
		sealed class Feature : IProgressNotifier
		{
			public event Action<IProgressNotifier> ProgressUpdatedEvent;
			public event Action<IProgressNotifier> ProgressCompleteEvent;
			public float Progress { get; set; }

			public void Complete()
			{
				Progress = 1f;
				ProgressUpdatedEvent?.Invoke(this);
				ProgressCompleteEvent?.Invoke(this);
			}
		}

		[Fact]
		public void CompletesOnceWhenEveryFeatureIsComplete_OneThatWasCompleteBeforeListeningCounts()
		{
			var loaded = new Feature { Progress = 1f };
			var loading = new Feature();
			var preloader = new FeaturePreloader();
			int completions = 0;
			preloader.ProgressCompleteEvent += p => completions++;
			preloader.AddProgressNotifier(loaded);
			preloader.AddProgressNotifier(loading);

			preloader.StartListening();
			Assert.Equal(0, completions);
			// Progress is the average of the two features: (1 + 0) / 2 = 0.5.
			Assert.Equal(0.5f, preloader.Progress);

			loading.Complete();
			// A second Complete must not raise the preloader's completion again.
			loading.Complete();
			Assert.Equal(1, completions);
			Assert.Equal(1f, preloader.Progress);
		}
	}
}
