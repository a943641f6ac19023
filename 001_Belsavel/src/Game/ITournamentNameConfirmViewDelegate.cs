/*
 * Receives the request to visit the leaderboard.
 */
namespace Belsavel.Game {
	public interface ITournamentNameConfirmViewDelegate {
		void HandleVisitLeaderboard();
	}
}
