/*
 * Arguments for configuring the gift chooser view: its data source and its delegate.
 */
namespace Belsavel.Game.Social
{
	public class SocialGiftChooseViewConfig
	{
		public ISocialGiftChooseViewDataSource dataSource;
		public ISocialGiftChooseViewDelegate viewDelegate;
	}
}
