/*
 * Pairs the scratcher HUD view's delegate and data source.
 */
namespace Belsavel.Game {
	public struct ScratcherHUDViewConfig {
		public IScratcherHUDViewDelegate Delegate;
		public IScratcherHUDViewDataSource DataSource;
	}
}
