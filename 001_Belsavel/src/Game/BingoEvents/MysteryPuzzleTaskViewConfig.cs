/*
 * Pairs the puzzle task view's data source and delegate.
 */
namespace Belsavel.Game.BingoEvents
{
    public struct MysteryPuzzleTaskViewConfig
    {
        public IMysteryPuzzleTaskViewDataSource  viewDataSource;
        public IMysteryPuzzleTaskViewDelegate    viewDelegate;  
    }
}
