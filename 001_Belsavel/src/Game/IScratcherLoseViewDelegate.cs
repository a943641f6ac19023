/*
 * Lets the scratcher lose view ask to be dismissed.
 */
namespace Belsavel.Game {
    public interface IScratcherLoseViewDelegate {
		void Dismiss();
    }

}
