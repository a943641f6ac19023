/*
 * Pairs the flash tournament lobby view's data source and delegate.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentLobbyViewConfig
	{
		public IFlashTournamentLobbyViewDataSource dataSource;
		public IFlashTournamentLobbyViewDelegate viewDelegate;
	}
}
