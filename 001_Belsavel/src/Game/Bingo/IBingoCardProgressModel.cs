/*
 * Turns daubed tile indices into a progress value and reports the maximum progress.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoCardProgressModel {
		int GetCurrentProgress(int[] daubedTileIndices);
		int GetMaxProgress();
	}
}
