/*
 * Receives the main button press on the puzzle event view.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleEventViewDelegate
    {
        void HandleMainButtonPressed();
    }
}
