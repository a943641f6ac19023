using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A message dialog: header, body and up to two buttons, on the named prefab ("MessageDialog",
	/// "MessageTwoActionsDialog", ...), which carries a MessageView. A button shows only when it has
	/// a title or an action, the first also when neither has (without a title, with the prefab's own
	/// label); pressing one hides the dialog, then runs its action. While it shows, the device back
	/// button is its own. Presenting queues the dialog in the ViewPresentationManager; Dismiss takes
	/// it off the queue or hides it.
	/// </summary>
	public class MessageViewController : IViewDismissSubscriber
	{
		public const string kDefaultPrefabName = "MessageDialog";

		private readonly string _prefabName;
		private readonly Action _firstButtonAction;
		private readonly Action _secondButtonAction;
		private ViewLoadRequest _loadRequest;
		private Dialog _dialog;
		private Action _postDismissCallback;

		/// <param name="cancelOnDeviceCancel">Whether the device back button closes the dialog.</param>
		/// <param name="blockSceneInteractions">Whether the dialog keeps touches from the scene behind it.</param>
		/// <param name="isPersistent">Whether the dialog stays until a button is pressed; otherwise a tap outside closes it too.</param>
		/// <param name="buttonImage">Sprite name for the first button, or null for the prefab's own.</param>
		public MessageViewController(string header, string body, string prefabName = kDefaultPrefabName,
			string firstButtonTitle = null, string secondButtonTitle = null,
			Action firstButtonAction = null, Action secondButtonAction = null,
			bool cancelOnDeviceCancel = true, bool blockSceneInteractions = true, bool isPersistent = true,
			string buttonImage = null)
		{
			Header = header;
			Body = body;
			_prefabName = string.IsNullOrEmpty(prefabName) ? kDefaultPrefabName : prefabName;
			FirstButtonTitle = firstButtonTitle;
			SecondButtonTitle = secondButtonTitle;
			_firstButtonAction = firstButtonAction;
			_secondButtonAction = secondButtonAction;
			CancelOnDeviceCancel = cancelOnDeviceCancel;
			BlockSceneInteractions = blockSceneInteractions;
			IsPersistent = isPersistent;
			ButtonImage = buttonImage;
		}

		public string Header { get; private set; }
		public string Body { get; private set; }
		public string FirstButtonTitle { get; private set; }
		public string SecondButtonTitle { get; private set; }
		public bool CancelOnDeviceCancel { get; private set; }
		public bool BlockSceneInteractions { get; private set; }
		public bool IsPersistent { get; private set; }
		public string ButtonImage { get; private set; }
		public bool HasFirstButtonAction { get { return _firstButtonAction != null; } }
		public bool HasSecondButtonAction { get { return _secondButtonAction != null; } }

		public static void Present(MessageViewController controller, ViewPresentation type = ViewPresentation.Immediate)
		{
			controller.Present(type);
		}

		public void Present(ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(ShowView, type);
		}

		/// <summary>
		/// Called once the dialog has gone, however it went.
		/// </summary>
		public void SetPostDismissCallback(Action callback)
		{
			_postDismissCallback = callback;
		}

		public void Dismiss()
		{
			ViewPresentationManager.Instance.Remove(ShowView);
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_dialog != null)
			{
				_dialog.Hide();
			}
		}

		public void HandleFirstButtonPressed()
		{
			Close(_firstButtonAction);
		}

		public void HandleSecondButtonPressed()
		{
			Close(_secondButtonAction);
		}

		/// <summary>
		/// The device back button, or a tap outside the dialog: each closes it only when allowed,
		/// and runs no button action.
		/// </summary>
		public void HandleDeviceCancel()
		{
			if (CancelOnDeviceCancel)
			{
				Close(null);
			}
		}

		public void HandleTapOutside()
		{
			if (!IsPersistent)
			{
				Close(null);
			}
		}

		public void OnViewDismiss(GameObject view)
		{
			if (_dialog != null)
			{
				_dialog.UnsubscribeToViewEvents(this);
				_dialog = null;
			}
			ViewPresentationManager.Instance.Remove(ShowView);
			if (_postDismissCallback != null)
			{
				_postDismissCallback();
			}
		}

		private void Close(Action action)
		{
			Dismiss();
			if (action != null)
			{
				action();
			}
		}

		private void ShowView()
		{
			_loadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>(_prefabName, dialog =>
			{
				_loadRequest = null;
				_dialog = dialog;
				MessageView view = dialog.GetComponent<MessageView>();
				if (view != null)
				{
					view.Configure(this);
				}
				dialog.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = HandleDeviceCancel;
				dialog.SubscribeToViewEvents(this);
				dialog.Show();
			});
		}
	}
}
