/*
 * Pairs the flash tournament payout view's delegate and data source.
 */
namespace Belsavel.Game.Tournament
{
	public struct FlashTournamentPayoutViewConfig
	{
		public IFlashTournamentPayoutViewDelegate viewDelegate;
		public IFlashTournamentPayoutViewDataSource viewDataSource;
	}
}
