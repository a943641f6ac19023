/*
 * Card operations auto-daub works through: looking up tiles by number, daubing them, reading
 * correctly daubed indices and calling bingo.
 */
namespace Belsavel.Game.Bingo {
	public interface IAutoDaubCardContext {
		event BingoTileEvent TileCorrectlyDaubed;

		bool HasBingoed { get; }
		bool IsTileDaubed(int number);
		bool DaubTile(int number, bool correctlyDaubed);
		bool HasTileWithNumber(int number);
		int[] GetCorrectlyDaubedTileIndices();
		bool Bingo();
	}
}
