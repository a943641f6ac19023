/*
 * Drives a TapGrow cell through 50 frames of selection and 50 of deselection, at 1/200 s each. The
 * cell must reach a height of 1 plus growAmount, return to 1, and never change by 0.05 or more
 * between frames. The first single frame lets the component start before selection.
 */
using Belsavel.Core;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class TapGrowTests
	{
		[Fact]
		public void ASelectedCellGrowsAndShrinksBackWithoutAJump()
		{
			Engine.Reset();
			var cell = new GameObject("Cell").AddComponent<TapGrow>();
			Engine.Run(1);
			float largestStep = 0f, grown = 0f, last = 1f;

			cell.OnManagedSelection();
			for (int i = 0; i < 100; i++)
			{
				if (i == 50)
					cell.OnManagedDeselection();
				Engine.Run(1, 1f / 200f);
				float height = cell.transform.localScale.y;
				largestStep = Mathf.Max(largestStep, Mathf.Abs(height - last));
				if (i == 49)
					grown = height;
				last = height;
			}

			Assert.Equal(1f + cell.growAmount, grown, 3);
			Assert.Equal(1f, last, 3);
			Assert.True(largestStep < 0.05f, "largest step " + largestStep);
		}
	}
}
