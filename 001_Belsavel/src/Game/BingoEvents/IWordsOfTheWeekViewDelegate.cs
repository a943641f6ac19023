/*
 * Receives the main button press on the words-of-the-week view.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IWordsOfTheWeekViewDelegate
    {
        void HandleMainButtonPressed();
    }
}
