/*
 * Handles the close button on the quest complete slider.
 */
namespace Belsavel.Game {

    public interface IQuestCompleteSliderViewDelegate {
        void OnCloseButtonClicked();
    }
}
