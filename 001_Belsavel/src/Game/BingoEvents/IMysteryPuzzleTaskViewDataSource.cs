/*
 * Supplies time left, clue text, completed puzzle image, current task index and whether to show
 * the puzzle.
 */
using Belsavel.Core;

namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleTaskViewDataSource
    {
        long TimeLeft { get; }
        string ClueLabel { get; }
        string CompletePuzzleImage { get; }
        int CurrentTaskIndex { get; }
        bool ShouldShowPuzzle { get; }        
    }
}
