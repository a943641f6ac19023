/*
 * Receives a tap on a single wheel tab view.
 */
namespace Belsavel.Game {
	public interface IWheelTabViewDelegate {
		void OnTabTapped();
	}
}
