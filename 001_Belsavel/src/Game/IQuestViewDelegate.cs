/*
 * Hands over the quest collection view and handles close clicks.
 */
namespace Belsavel.Game {
    public interface IQuestViewDelegate {
        void PresentCollectionViewController(QuestCollectionView view);
        void HandleCloseClicked ();
    }
}
