/*
 * Pairs a leaderboard item view's data source with its view delegate.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentLeaderboardItemViewConfig
	{
		public IFlashTournamentLeaderboardItemViewDataSource dataSource;
		public IFlashTournamentLeaderboardItemViewDelegate viewDelegate;
	}
}
