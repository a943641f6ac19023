/*
 * Pairs an auto-daub data source with its delegate so both travel as one value.
 */
namespace Belsavel.Game.Bingo
{
    public struct AutoDaubConfig
    {
        public IAutoDaubDataSource autoDaubDataSource;
		public IAutoDaubDelegate   autoDaubDelegate;
    }
}
