/*
 * Win pattern grid data source with the maximum win pattern id count.
 */
namespace Belsavel.Game
{
    public struct WinPatternConfig
    {
        public IWinPatternCycleGridDataSource dataSource;
        public int maxWinPatternIdCount;
    }
}
