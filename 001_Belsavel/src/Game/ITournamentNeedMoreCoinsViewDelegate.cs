/*
 * Receives the play-now choice from the need-more-coins tournament view.
 */
namespace Belsavel.Game {
	public interface ITournamentNeedMoreCoinsViewDelegate {
		void HandlePlayNow();
	}
}
