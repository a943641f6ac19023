using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	/// <summary>
	/// Data source of one gift item in the gift choice dialog; the choice itself is kept by the
	/// dialog's controller.
	/// </summary>
	public class SocialGiftChooseItemViewController : ISocialGiftChooseItemViewDataSource
	{
		readonly ISocialGiftAppItem _giftItem;
		readonly SocialGiftChooseViewController _owner;

		public SocialGiftChooseItemViewController(ISocialGiftAppItem giftItem, int itemIndex, ToggleGroup toggleGroup, SocialGiftChooseViewController owner)
		{
			_giftItem = giftItem;
			ItemIndex = itemIndex;
			GiftToggleGroup = toggleGroup;
			_owner = owner;
		}

		public bool Selected { get { return _owner.SelectedIndex == ItemIndex; } }
		public bool IsInteractable { get { return true; } }
		public int ItemIndex { get; private set; }
		public string GiftDescription { get { return _giftItem.Item.Name; } }
		public string GiftIcon { get { return _giftItem.Image; } }
		public ToggleGroup GiftToggleGroup { get; private set; }
	}
}
