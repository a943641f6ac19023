namespace Belsavel.UI
{
	/// <summary>
	/// The busy dialog shown while the game waits on the server. One shows at a time: presenting
	/// another replaces it, and the static Dismiss takes down whichever is up.
	/// </summary>
	public class ProcessingViewController
	{
		public const string kDefaultPrefabName = "ProcessingViewDialog";

		private static ProcessingViewController _current;

		private readonly string _prefabName;
		private readonly string _message;
		private ViewLoadRequest _loadRequest;
		private Dialog _dialog;

		/// <param name="message">Text for the dialog's label, or null for the prefab's own.</param>
		public ProcessingViewController(string prefabName = kDefaultPrefabName, string message = null)
		{
			_prefabName = prefabName;
			_message = message;
		}

		public static void Present(ProcessingViewController controller, ViewPresentation type = ViewPresentation.Immediate)
		{
			Dismiss();
			_current = controller;
			ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}

		public static void Dismiss()
		{
			if (_current == null)
			{
				return;
			}
			ProcessingViewController controller = _current;
			_current = null;
			controller.Hide();
		}

		private void ShowView()
		{
			_loadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>(_prefabName, dialog =>
			{
				_loadRequest = null;
				_dialog = dialog;
				if (_message != null)
				{
					FontController label = dialog.GetComponentInChildren<FontController>();
					if (label != null)
					{
						label.text = _message;
					}
				}
				dialog.Show();
			});
		}

		private void Hide()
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
				_dialog = null;
			}
		}
	}
}
