/*
 * Handles the quest intro's close and action buttons.
 */
namespace Belsavel.Game {

    public interface IQuestIntroViewDelegate {
        void OnCloseButtonClicked();
        void OnActionButtonClicked();
    }
}
