/*
 * Supplies tile indices per win pattern id, an int array per group and the group count, plus view,
 * container, grid and highlight prefab names.
 */
namespace Belsavel.Game {
	public interface IWinPatternCycleViewControllerDataSource {
		int[] TileIndicesForWinPatternId(int winPatternId);
		int[] WinPatternForGroup(int groupIndex);
		int WinPatternGroupCount { get; }
		string ViewPrefabName { get; }
		string WinPatternContainerName { get; }
		string GridPrefabName { get; }
		string HighlightedTilePrefabName { get; }
	}
}
