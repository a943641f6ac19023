/*
 * Shows a game type's intro in a reusable dialog and reports its state through two flags. Present
 * queues ShowView with the view presentation manager. ShowView reuses or creates the dialog,
 * configures its GameTypeIntroView with this controller as data source, subscribes to the view's
 * events and shows it. The show-begin callback sets IsViewShown. The dismiss callback sets
 * IsViewDismissed, drops ShowView from the manager and unsubscribes.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tutorials
{
	/// <summary>
	/// Shows the intro of a game type (the rules of the room's or the tournament's game) in the
	/// "GameTypeIntroDialog", and tells whether it has been shown and dismissed.
	/// </summary>
	public class GameTypeIntroViewController : IGameTypeIntroViewDataSource, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		private const string kDialogName = "GameTypeIntroDialog";

		private readonly GameTypeIntroViewControllerConfig _config;
		private ReusableDialog _reusableDialog;

		public GameTypeIntroViewController(GameTypeIntroViewControllerConfig config)
		{
			_config = config;
		}

		/// <summary>
		/// Both flags change only in the view callbacks. If ShowView returns early because the
		/// dialog or its view is missing, they stay false.
		/// </summary>
		public bool IsViewShown { get; private set; }
		public bool IsViewDismissed { get; private set; }

		#region IGameTypeIntroViewDataSource

		/// <summary>
		/// Without display info, these getters return empty strings and an empty content array,
		/// never null.
		/// </summary>
		public string Title
		{
			get { return _config.displayInfo != null ? _config.displayInfo.Title : string.Empty; }
		}

		public string Subtitle
		{
			get { return _config.displayInfo != null ? _config.displayInfo.Subtitle : string.Empty; }
		}

		public string[] Content
		{
			get { return _config.displayInfo != null ? _config.displayInfo.Content : new string[0]; }
		}

		public string CharacterImageName
		{
			get { return _config.characterImageName; }
		}

		#endregion

		public static void Present(GameTypeIntroViewController controller)
		{
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, ViewPresentation.Immediate);
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(kDialogName, (reusableDialog) =>
			{
				if (reusableDialog == null)
				{
					return;
				}

				GameTypeIntroView view = reusableDialog.GetComponent<GameTypeIntroView>();
				if (view == null)
				{
					return;
				}

				view.Configure(this);

				_reusableDialog = reusableDialog;
				_reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				_reusableDialog.SubscribeToViewEvents(this);
				_reusableDialog.Show();
			});
		}

		/// <summary>
		/// Hides the dialog only if ShowView obtained one; before that, the call does nothing.
		/// </summary>
		public void Dismiss()
		{
			if (_reusableDialog != null)
			{
				_reusableDialog.Hide();
			}
		}

		public void OnViewShowBegin(GameObject view)
		{
			IsViewShown = true;
			IsViewDismissed = false;
		}

		public void OnViewDismiss(GameObject view)
		{
			// Remove receives a new delegate for ShowView. It still matches the queued one,
			// because delegates compare by target and method.
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			_reusableDialog.UnsubscribeToViewEvents(this);

			IsViewDismissed = true;
			IsViewShown = false;
		}
	}
}
