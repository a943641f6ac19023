/*
 * Pairs the leaderboard view's data source and delegate, in PascalCase fields.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentLeaderboardViewConfig
	{
		public IFlashTournamentLeaderboardViewDataSource DataSource;
		public IFlashTournamentLeaderboardViewDelegate Delegate;
	}
}
