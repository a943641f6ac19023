/*
 * Starts a scratcher with a sound threshold of 0.25 and a completion threshold of 0.75. The sound
 * callback records the share it is given. Clearing outright reports the sound and completes once.
 * Scratching only the left half reaches the sound threshold and stops short of completion.
 */
using System.Collections.Generic;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class ScratcherEffectTests
	{
		static ScratcherEffect MakeEffect(List<string> calls)
		{
			Engine.Reset();
			var effect = new GameObject("ScratcherDialog").AddComponent<ScratcherEffect>();
			effect.Initialize();
			effect.StartScratcher(0.25f, share => calls.Add("sound at " + share), 0.75f, () => calls.Add("complete"));
			return effect;
		}

		[Fact]
		public void AutoScratchReportsTheSoundThresholdThenCompletesOnce()
		{
			var calls = new List<string>();
			ScratcherEffect effect = MakeEffect(calls);

			effect.ClearScratcher();
			// A second clear adds no further callback, so completion is reported once.
			effect.ClearScratcher();

			Assert.Equal(new[] { "sound at 0.25", "complete" }, calls);
			Assert.False(effect.IsPlaying);
		}

		[Fact]
		public void ScratchingPartOfTheCardReachesOnlyTheSoundThreshold()
		{
			var calls = new List<string>();
			ScratcherEffect effect = MakeEffect(calls);

			// x runs from 0.05 up to 0.45 along two rows, never reaching the right half.
			for (float x = 0.05f; x < 0.5f; x += 0.05f)
			{
				effect.ScratchAt(new Vector2(x, 0.25f));
				effect.ScratchAt(new Vector2(x, 0.75f));
			}

			Assert.Equal(new[] { "sound at 0.25" }, calls);
			Assert.True(effect.IsPlaying);
			// Progress lies between the thresholds, which is why complete never fired.
			Assert.InRange(effect.Progress, 0.25f, 0.75f);
		}
	}
}
