/*
 * Handles main and tab button presses and a task completion check, and refreshes the tabs and the
 * puzzle, taking a callback for when the puzzle show ends.
 */
using System;
using Belsavel.Game;
using Belsavel.UI;

namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleTaskViewDelegate
    {
        void HandleMainButtonPressed();
        void HandleTabButtonPressed(int tabIndex);
        void HandleTaskCompletedIfNecessary();
        void RefreshPuzzle(MysteryPuzzleCollectionController puzzleController, Action handlePuzzleShowEndComplete);
        void RefreshTabs(MysteryPuzzleTab[] tabs);
    }
}
