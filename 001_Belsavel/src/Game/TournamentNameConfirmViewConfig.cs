/*
 * Pairs the tournament name confirm view's data source and delegate.
 */
namespace Belsavel.Game {
	public struct TournamentNameConfirmViewConfig {
		public ITournamentNameConfirmViewDataSource dataSource;
		public ITournamentNameConfirmViewDelegate viewDelegate;
	}
}
