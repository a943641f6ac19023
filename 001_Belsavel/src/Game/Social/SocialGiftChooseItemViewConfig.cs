/*
 * Arguments for SocialGiftChooseItemView.Configure: the item's data source and the delegate for
 * toggle changes.
 */
namespace Belsavel.Game.Social
{
	public class SocialGiftChooseItemViewConfig
	{
		public ISocialGiftChooseItemViewDataSource dataSource;
		public ISocialGiftChooseItemViewDelegate viewDelegate;
	}
}
