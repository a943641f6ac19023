using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	/// <summary>
	/// Dialog body for choosing the gift to send a friend: one toggle per gift item in a shared
	/// group, a send button that works only once a gift is chosen, and a cancel button.
	/// </summary>
	public class SocialGiftChooseView : MonoBehaviour, IConfigurable<SocialGiftChooseViewConfig>
	{
		[SerializeField]
		GameObject _giftItemContainer;

		[SerializeField]
		ToggleGroup _giftToggleGroup;

		[SerializeField]
		Button _sendButton;

		ISocialGiftChooseViewDataSource _dataSource;
		ISocialGiftChooseViewDelegate _delegate;

		public void Configure(SocialGiftChooseViewConfig config)
		{
			_dataSource = config.dataSource;
			_delegate = config.viewDelegate;
			_delegate.PresentGiftItems(_giftItemContainer, _giftToggleGroup);
			Refresh();
		}

		public void Refresh()
		{
			_sendButton.interactable = _dataSource.IsSendButtonInteractable;
		}

		#region UI Callbacks

		public void OnSendButtonPressed()
		{
			_delegate.SendSocialGift();
		}

		public void OnCancelButtonPressed()
		{
			_delegate.CancelSendSocialGift();
		}

		#endregion
	}
}
