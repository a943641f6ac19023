/*
 * Lets the win pattern cycle view present grid cells, report closing and check whether it
 * animates.
 */
namespace Belsavel.Game {
	public interface IWinPatternCycleViewData {
		void PresentGridCells(int maxCollectionCount);
		void ClosePressed();
        bool IsAnimatedPopup { get; }
	}
}
