/*
 * Pairs the puzzle completion view's data source and delegate in one value.
 */
namespace Belsavel.Game.BingoEvents
{
    public struct MysteryPuzzleCompleteViewConfig
    {
        public IMysteryPuzzleCompleteViewDataSource viewDataSource;
        public IMysteryPuzzleCompleteViewDelegate   viewDelegate;
    }
}
