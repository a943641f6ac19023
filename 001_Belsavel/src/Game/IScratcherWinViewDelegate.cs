/*
 * Handles the collect button on the scratcher win view.
 */
namespace Belsavel.Game {
    public interface IScratcherWinViewDelegate {
        void OnCollectPressed();
    }

}
