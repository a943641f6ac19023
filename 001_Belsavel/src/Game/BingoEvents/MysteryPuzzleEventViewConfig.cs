/*
 * Pairs the puzzle event view's data source and delegate.
 */
namespace Belsavel.Game.BingoEvents
{
    public struct MysteryPuzzleEventViewConfig
    {
        public IMysteryPuzzleEventViewDataSource  viewDataSource;
        public IMysteryPuzzleEventViewDelegate    viewDelegate;
    }
}
