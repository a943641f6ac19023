/*
 * Supplies the card image name a bingo card view displays.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoCardViewDataSource {
		string GameCardImage { get; }
	}
}
