/*
 * Checks WinPatternModel on two patterns of a 3x3 card: a pattern wins only when every index it
 * lists is among the given indices.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class WinPatternTests
	{
		// On a 3x3 card, indices 0,1,2 are the first column and 0,4,8 a diagonal.
		static WinPatternModel Lines()
		{
			// Pattern 10 is indices 0,1,2 and pattern 20 is 0,4,8.
			return new WinPatternModel(new WinPatternMap(new Dictionary<int, int[]> { { 10, new[] { 0, 1, 2 } }, { 20, new[] { 0, 4, 8 } } }));
		}

		[Fact]
		public void LinePatternsNeedEveryTileOfThePattern()
		{
			var model = Lines();

			// 0,1,4 completes neither pattern: 2 is missing for 10 and 8 for 20.
			Assert.False(model.HasWinningPatternForIndices(new[] { 0, 1, 4 }));
			Assert.Equal(new HashSet<int> { 10 }, model.GetWinningPatternsForIndices(new[] { 0, 1, 2, 4 }));
			// 0,1,2,4,8 completes both, so the count is 2.
			Assert.Equal(2, model.CountWinningPatternsForIndices(new[] { 0, 1, 2, 4, 8 }));
		}
	}
}
