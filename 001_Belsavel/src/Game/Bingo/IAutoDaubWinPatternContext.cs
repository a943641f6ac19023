/*
 * Answers whether a given set of tile indices forms a winning pattern.
 */
namespace Belsavel.Game.Bingo {
	public interface IAutoDaubWinPatternContext {
		bool HasWinningPatternForIndices(int[] indices);
	}
}
