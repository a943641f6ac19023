/*
 * Receives a tap on a bingo tile view.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoTileViewDelegate {
		void HandleTileClicked();
	}
}
