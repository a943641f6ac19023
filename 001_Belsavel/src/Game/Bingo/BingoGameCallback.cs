/*
 * Event signature for game-level notifications, passing the game involved.
 */
namespace Belsavel.Game.Bingo {
	public delegate void BingoGameCallback(IBingoGame bingoGame);
}
