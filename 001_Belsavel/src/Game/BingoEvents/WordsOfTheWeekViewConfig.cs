/*
 * Pairs the words-of-the-week view's data source and delegate.
 */
namespace Belsavel.Game.BingoEvents
{
    public struct WordsOfTheWeekViewConfig
    {
        public IWordsOfTheWeekViewDataSource viewDataSource;
        public IWordsOfTheWeekViewDelegate viewDelegate;
    }
}
