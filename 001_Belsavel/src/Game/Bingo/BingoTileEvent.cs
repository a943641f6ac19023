/*
 * Event signature for tile notifications that passes the affected tile's data.
 */
namespace Belsavel.Game.Bingo {
	public delegate void BingoTileEvent(IBingoTileData bingoTileData);
}
