/*
 * Gives the lock state, the label text and the remaining time for the scratcher HUD.
 */
namespace Belsavel.Game {

    public interface IScratcherHUDViewDataSource{
        bool IsLocked { get; }
        string LabelText { get; }
        long TimeRemaining { get; }
    }
}
