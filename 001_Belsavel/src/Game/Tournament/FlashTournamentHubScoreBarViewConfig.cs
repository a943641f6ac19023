/*
 * Pairs the hub score bar view's data source with its delegate.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentHubScoreBarViewConfig
	{
		public IFlashTournamentHubScoreBarViewDataSource dataSource;
		public IFlashTournamentHubScoreBarViewDelegate viewDelegate;
	}
}
