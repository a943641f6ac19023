/*
 * Handles the lobby HUD's left and right button presses.
 */
namespace Belsavel.Game {

    public interface ILobbyHUDViewControllerDelegate {
        void OnRightButtonPressed();
        void OnLeftButtonPressed ();
    }
}
