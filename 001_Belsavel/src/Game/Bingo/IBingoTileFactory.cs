/*
 * Builds a tile from a card index, tile index and number.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoTileFactory {
		IBingoTile MakeBingoTile(int cardIndex, int tileIndex, int number);
	}
}
