/*
 * Tests Schedule as a step map: each key starts a value that holds up to the next larger key. A
 * query below the first key gives the default, or the fallback that is passed.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	public class ScheduleTests
	{
		[Fact]
		public void AValueHoldsFromItsStepUpToTheNextStep()
		{
			// Cost per match number: match 1 costs 100, matches 2 and 3 cost 250, from 4 on 400.
			var schedule = new Schedule<int, int>(new Dictionary<int, int> { { 4, 400 }, { 1, 100 }, { 2, 250 } });

			// 0 is below the first step, 1, so the default for int comes back, or the -1 passed.
			Assert.Equal(0, schedule.GetCurrentValue(0));
			Assert.Equal(-1, schedule.GetCurrentValue(0, -1));
			Assert.Equal(100, schedule.GetCurrentValue(1));
			Assert.Equal(250, schedule.GetCurrentValue(3));
			// 99 is past the last step, 4, so 400 holds.
			Assert.Equal(400, schedule.GetCurrentValue(99));
			Assert.Equal(new[] { 1, 2, 4 }, schedule.Keys);
		}

		[Fact]
		public void AStepSetAgainReplacesItsValue()
		{
			var schedule = new Schedule<int, string>();
			schedule.UpdateStepValue(3, "third");
			schedule.UpdateStepValue(1, "first");
			// Setting step 3 again replaces its value, so the count stays 2.
			schedule.UpdateStepValue(3, "podium");

			Assert.Equal("first", schedule.GetCurrentValue(2));
			Assert.Equal("podium", schedule.GetCurrentValue(3));
			Assert.Equal(2, schedule.Count);
		}
	}
}
