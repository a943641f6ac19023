/*
 * Handles presses on the scratcher HUD button.
 */
namespace Belsavel.Game {

	public interface IScratcherHUDViewDelegate {
        void OnScratcherButtonPressed();
    }
}
