/*
 * Send and cancel actions, plus presenting gift items into a container GameObject with a
 * ToggleGroup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	public interface ISocialGiftChooseViewDelegate
	{
		void SendSocialGift ();
		void CancelSendSocialGift ();
		void PresentGiftItems (GameObject container, ToggleGroup toggleGroup);
	}
}
