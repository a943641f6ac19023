/*
 * Handles presses on the slots HUD button.
 */
namespace Belsavel.Game {
    public interface ISlotsHUDViewDelegate {
        void OnSlotsButtonPressed();
    }
}
