/*
 * Notified when a bingo card finishes sliding in.
 */
namespace Belsavel.Game {

    public interface ISlideInBingoCardItemViewDelegate {
        void OnBingoCardSlideInFinished();
    }
}
