using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The parts of a message dialog prefab. Its buttons and its background are wired in the
	/// prefab to the handlers below; a part left empty is skipped.
	/// </summary>
	public class MessageView : MonoBehaviour, IConfigurable<MessageViewController>
	{
		[SerializeField]
		private FontController _headerLabel;
		[SerializeField]
		private FontController _bodyLabel;
		[SerializeField]
		private GameObject _firstButton;
		[SerializeField]
		private FontController _firstButtonLabel;
		[SerializeField]
		private GameObject _secondButton;
		[SerializeField]
		private FontController _secondButtonLabel;
		[SerializeField]
		private GameObject _sceneBlocker;

		private MessageViewController _controller;

		public void Configure(MessageViewController controller)
		{
			_controller = controller;
			SetText(_headerLabel, controller.Header);
			SetText(_bodyLabel, controller.Body);
			SetButton(_firstButton, _firstButtonLabel, controller.FirstButtonTitle, controller.HasFirstButtonAction || string.IsNullOrEmpty(controller.SecondButtonTitle) && !controller.HasSecondButtonAction);
			SetButton(_secondButton, _secondButtonLabel, controller.SecondButtonTitle, controller.HasSecondButtonAction);
			if (_sceneBlocker != null)
			{
				_sceneBlocker.SetActive(controller.BlockSceneInteractions);
			}
			if (!string.IsNullOrEmpty(controller.ButtonImage) && _firstButton != null)
			{
				UnityEngine.UI.Image image = _firstButton.GetComponent<UnityEngine.UI.Image>();
				Sprite sprite = Resources.Load<Sprite>(controller.ButtonImage);
				if (image != null && sprite != null)
				{
					image.sprite = sprite;
				}
			}
		}

		public void OnFirstButtonPressed()
		{
			_controller.HandleFirstButtonPressed();
		}

		public void OnSecondButtonPressed()
		{
			_controller.HandleSecondButtonPressed();
		}

		public void OnBackgroundTapped()
		{
			_controller.HandleTapOutside();
		}

		public void OnDeviceBackPressed()
		{
			_controller.HandleDeviceCancel();
		}

		private static void SetText(FontController label, string text)
		{
			if (label != null)
			{
				label.text = text ?? string.Empty;
			}
		}

		/// <summary>
		/// A button shows when it has a title or an action (the first one also when neither has, so the
		/// message can be closed); without a title it keeps the prefab's label.
		/// </summary>
		private static void SetButton(GameObject button, FontController label, string title, bool hasAction)
		{
			if (button != null)
			{
				button.SetActive(!string.IsNullOrEmpty(title) || hasAction);
			}
			if (!string.IsNullOrEmpty(title))
			{
				SetText(label, title);
			}
		}
	}
}
