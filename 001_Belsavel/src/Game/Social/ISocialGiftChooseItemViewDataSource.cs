/*
 * Data for one gift choice row: selected and interactable flags, its index, description and icon,
 * and the Unity ToggleGroup it uses.
 */
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	public interface ISocialGiftChooseItemViewDataSource
	{
		bool Selected { get; }
		bool IsInteractable { get; }
		int ItemIndex { get; }
		string GiftDescription { get; }
		string GiftIcon { get; }
		ToggleGroup GiftToggleGroup { get; }
	}
}
