/*
 * Reports a gift item's selection state together with its index.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialGiftChooseItemViewDelegate
	{
		void GiftItemSelect (bool selected, int index);
	}
}
