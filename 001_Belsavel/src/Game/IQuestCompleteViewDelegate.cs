/*
 * Handles the close button on the quest complete view.
 */
namespace Belsavel.Game {

    public interface IQuestCompleteViewDelegate {
        void OnCloseButtonClicked();
    }
}
