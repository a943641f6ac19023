/*
 * Identifies a slots reel and the data source that feeds it.
 */
namespace Belsavel.Game {
	public struct SlotsReelConfig {
		public int reelId;
		public ISlotsReelDataSource dataSource;
	}
}
