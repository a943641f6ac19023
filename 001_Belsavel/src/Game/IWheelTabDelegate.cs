/*
 * Receives a wheel tab tap, identified by card index.
 */
namespace Belsavel.Game {
	public interface IWheelTabDelegate {
		void HandleTabTapped(int cardIndex);
	}
}
