/*
 * Display state for one puzzle tab: selection, completion, lock, and optional progress text.
 */
namespace Belsavel.Game.BingoEvents
{
    public struct MysteryPuzzleTabConfig
    {
        public bool IsSelected;
        public bool IsComplete;
        public bool IsLocked;
        public bool ShouldShowProgressText;
        public string ProgressText;
    }
}
