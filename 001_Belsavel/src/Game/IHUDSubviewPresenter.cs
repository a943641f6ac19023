/*
 * Shows or hides a HUD subview through Present and Dismiss.
 */
namespace Belsavel.Game {

    public interface IHUDSubviewPresenter {
        void Present();
        void Dismiss();
    }
}
