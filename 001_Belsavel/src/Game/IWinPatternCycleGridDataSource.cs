/*
 * Integer win pattern masks, one held by view data and one looked up by grid index and pattern id.
 */
using Belsavel.Core;
namespace Belsavel.Game {
	public interface IWinPatternCycleGridViewData {
		int WinPatternMask { get; }
	}

	public interface IWinPatternCycleGridDataSource {
		int WinPatternMask(int gridIndex, int winPatternId);
	}
}
