/*
 * Pairs the player profiles view's data source and delegate.
 */
namespace Belsavel.Game {
	public struct PlayerProfilesViewConfig {
		public IPlayerProfilesViewDataSource DataSource;
		public IPlayerProfilesViewDelegate Delegate;
	}
}
