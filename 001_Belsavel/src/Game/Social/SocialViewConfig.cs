/*
 * Social view data source, delegate and tab navigation config held in one struct.
 */
namespace Belsavel.Game.Social
{
	using Belsavel.UI;

	public struct SocialViewConfig
	{
		public ISocialViewDataSource viewDataSource;
		public ISocialViewDelegate viewDelegate;
		public TabNavigatedViewConfig tabConfig;
	}
}
