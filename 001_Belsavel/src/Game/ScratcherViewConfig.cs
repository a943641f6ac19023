/*
 * Pairs the scratcher view's delegate and data source.
 */
namespace Belsavel.Game {
	public struct ScratcherViewConfig {
		public IScratcherViewDelegate Delegate;
		public IScratcherViewDataSource DataSource;
	}
}
