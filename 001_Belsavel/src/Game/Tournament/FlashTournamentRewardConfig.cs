/*
 * Pairs the flash tournament reward view's data source and delegate.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentRewardConfig
	{
		public IFlashTournamentRewardViewDataSource viewDataSource;
		public IFlashTournamentRewardViewDelegate viewDelegate;
	}
}
