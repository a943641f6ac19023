/*
 * Gives the lock state and the locked label text for the mystery box HUD.
 */
namespace Belsavel.Game {
    public interface IMysteryBoxHUDViewDataSource {
        bool IsLocked { get; }
        string LockedLabel { get; }
    }
}
