/*
 * Supplies the solved puzzle text and tableau image for the completion view.
 */
namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleCompleteViewDataSource
    {
        string       SolvedPuzzleText { get; }
        string       TableauImage { get; }
    }
}
