/*
 * Receives a press on the bingo events HUD button.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IBingoEventsHUDIconViewDelegate
    {
        void OnBingoEventsButtonPressed();
    }
}
