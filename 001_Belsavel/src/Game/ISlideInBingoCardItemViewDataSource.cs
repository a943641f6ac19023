/*
 * Gives the card image name for one slide-in bingo card.
 */
namespace Belsavel.Game {

    public interface ISlideInBingoCardItemViewDataSource {
        string GameCardImage { get; }
    }
}
