/*
 * Supplies the user name and FbUserId for tournament name confirmation.
 */
namespace Belsavel.Game {
	public interface ITournamentNameConfirmViewDataSource {
		string UserName { get; }
		string FbUserId { get; }
	}
}
