/*
 * Scratcher view callbacks for close, play and completion, and for a progress threshold being
 * reached, passed as a float.
 */
namespace Belsavel.Game {

    public interface IScratcherViewDelegate {
        void HandleClosePressed();
        void HandlePlayScratcherPressed();
        void HandleScratcherCompleted();
        void HandleScratcherProgressThresholdReached(float progressThresholdReached);
    }
}
