/*
 * Receives an action press together with the index of the pressed row.
 */
namespace Belsavel.Game {

    public interface IQuestItemViewDelegate {
        void OnActionPressed (int rowPressedIndex);
    }
}
