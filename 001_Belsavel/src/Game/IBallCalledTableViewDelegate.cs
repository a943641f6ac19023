/*
 * Lets the called-ball table hand over its collection view and report that it was closed.
 */
namespace Belsavel.Game {

    public interface IBallCalledTableViewDelegate {
        void PresentCollectionViewController(BallCalledCollectionView view);
        void OnCloseButtonPressed();
    }

}
