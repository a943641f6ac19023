/*
 * Supplies the events HUD icon's visibility, image and remaining time.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IBingoEventsHUDIconViewDataSource
    {
        bool IsVisible { get; }
        string IconImage { get; }
        long TimeRemaining { get; }
    }
}
