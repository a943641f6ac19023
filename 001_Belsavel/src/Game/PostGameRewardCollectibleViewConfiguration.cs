/*
 * Holds the data source and delegate handed to PostGameRewardCollectibleView.Configure; the
 * controller passes itself as both.
 */
namespace Belsavel.Game
{
    // Configurations used to configure the PostGameRewardCollectibleView
    public class PostGameRewardCollectibleViewConfiguration
    {
        public IPostGameRewardCollectibleViewDataSource dataSource;
        public IPostGameRewardCollectibleViewDelegate viewDelegate;

        public PostGameRewardCollectibleViewConfiguration(IPostGameRewardCollectibleViewDataSource dataSource, IPostGameRewardCollectibleViewDelegate viewDelegate)
        {
            this.dataSource = dataSource;
            this.viewDelegate = viewDelegate;
        }
    }
}
