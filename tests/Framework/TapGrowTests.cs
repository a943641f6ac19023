/*
 * Runs a TapGrow component frame by frame in 5 ms steps, selecting and deselecting it and reading
 * its y scale. A nested stub stands in for the mesh-merge controller so the second test can see
 * whether merging was switched off.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.MeshMerge;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class TapGrowTests
	{
		class Merge : MeshMergeControllerBase
		{
			public bool merged = true;
			public override void DisableMerge() { merged = false; }
			public override void ReenableMerge() { merged = true; }
		}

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
				// Deselecting just before frame 50 runs leaves 50 frames, 0.25 s, of growth, and
				// the grown height is read at i == 49.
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

		[Fact]
		public void ACellSelectedAgainWhileShrinkingStaysGrownWithItsMergeOff()
		{
			Engine.Reset();
			var go = new GameObject("Cell");
			go.AddComponent<Cell>();
			Merge merge = go.AddComponent<Merge>();
			var cell = go.AddComponent<TapGrow>();
			Engine.Run(1);

			cell.OnManagedSelection();
			Engine.Run(5, 1f / 200f);
			cell.OnManagedDeselection();
			Engine.Run(5, 1f / 200f);
			// Reselecting after 25 ms of growth and 25 ms of shrinking catches the cell partway
			// through its shrink.
			cell.OnManagedSelection();
			Engine.Run(100, 1f / 200f);

			Assert.Equal(1f + cell.growAmount, cell.transform.localScale.y, 3);
			Assert.False(merge.merged);
		}
	}
}
