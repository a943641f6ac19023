/*
 * Receives the main button press on the puzzle completion view.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleCompleteViewDelegate
    {
        void HandleMainButtonPressed();
    }
}
