/*
 * Assembles the pattern cycle popup by hand and fills its private serialized fields by reflection.
 * The popup sits in a ViewManager named as the data source's container and holds two grids of
 * three tiles each. The data source gives one group with patterns 10 and 11; pattern 10 lights
 * tiles 0 and 2, and any other pattern lights tile 1. Presenting shows pattern 10, and 30 frames
 * later pattern 11. The second grid hides because there is only one group, and close runs the
 * configured action.
 */
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class WinPatternCycleTests
	{
		class Patterns : IWinPatternCycleViewControllerDataSource
		{
			public int[] TileIndicesForWinPatternId(int winPatternId) { return winPatternId == 10 ? new[] { 0, 2 } : new[] { 1 }; }
			public int[] WinPatternForGroup(int groupIndex) { return new[] { 10, 11 }; }
			public int WinPatternGroupCount { get { return 1; } }
			public string ViewPrefabName { get { return "WinPatternCycleView"; } }
			public string WinPatternContainerName { get { return "WinPatternContainer"; } }
			public string GridPrefabName { get { return null; } }
			public string HighlightedTilePrefabName { get { return null; } }
		}

		// The prefab's serialized references.
		static void Set(object target, string field, object value)
		{
			// GetField returns null for an unknown name, so a misspelled field fails with a null
			// reference here.
			target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		/// <summary>
		/// Adds each tile's image to tiles in order, so tiles[i] is tile i of this grid.
		/// </summary>
		static WinPatternCycleGridView MakeGrid(Transform parent, List<Image> tiles)
		{
			var grid = new GameObject("Grid").AddComponent<WinPatternCycleGridView>();
			grid.transform.SetParent(parent);
			var tileViews = new WinPatternCycleTileView[3];
			for (int i = 0; i < tileViews.Length; i++)
			{
				tileViews[i] = new GameObject("Tile").AddComponent<WinPatternCycleTileView>();
				var image = tileViews[i].gameObject.AddComponent<Image>();
				Set(tileViews[i], "_image", image);
				tiles.Add(image);
			}
			Set(grid, "_tileViews", tileViews);
			return grid;
		}

		[Fact]
		public void ShownGroupCyclesItsWinPatternsAndSurplusGridsHide()
		{
			Engine.Reset();
			var container = new GameObject("WinPatternContainer").AddComponent<ViewManager>();
			var popup = new GameObject("WinPatternCycleView");
			popup.AddComponent<ViewShowHideHelper>();
			popup.AddComponent<ReusableView>();
			var view = popup.AddComponent<WinPatternCycleView>();
			var tiles = new List<Image>();
			// Only the first grid's images are kept; the second grid's go to a list that is never
			// read.
			var grids = new[] { MakeGrid(popup.transform, tiles), MakeGrid(popup.transform, new List<Image>()) };
			Set(view, "_gridViews", grids);
			Set(view, "_maxCollectionCount", 2);
			Set(view, "_animator", popup.AddComponent<Animator>());
			// Stored under the name ViewPrefabName returns.
			container.StoreForReuse(popup, "WinPatternCycleView");
			bool closed = false;
			var controller = new WinPatternCycleViewController(new Patterns());
			controller.Configure(new WinPatternCycleViewControllerConfig { OnCloseAction = () => closed = true });

			controller.Present();
			// Read straight after Present, before any frame runs.
			bool[] first = { tiles[0].enabled, tiles[1].enabled, tiles[2].enabled };
			Engine.Run(30);

			Assert.Equal(new[] { true, false, true }, first);
			// After 30 frames, pattern 11 lights only tile 1.
			Assert.Equal(new[] { false, true, false }, new[] { tiles[0].enabled, tiles[1].enabled, tiles[2].enabled });
			// WinPatternGroupCount is 1, so the second grid stays hidden.
			Assert.False(grids[1].gameObject.activeSelf);
			view.HandleCloseClicked();
			Assert.True(closed);
		}
	}
}
