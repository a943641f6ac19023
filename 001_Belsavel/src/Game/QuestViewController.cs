/*
 * Opens the quest dialog and manages its lifetime. Present queues ShowView with
 * ViewPresentationManager. ShowView pauses the main canvas snapshot, reuses or creates the dialog,
 * sets this controller as the QuestView's delegate, shows the dialog and starts listening for
 * quest completions. A close click or a completed quest ends in Dismiss, which hides the dialog.
 * OnViewDismiss then clears the collection controller, the queued ShowView, the view subscription
 * and the listener.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Quests;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game
{
	public class QuestViewController : IQuestViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		private QuestCollectionViewController _collectionViewController;
		private QuestView _view;
		private ReusableDialog _reusableDialog;

		public QuestViewController()
		{
		}

		public static void Present(QuestViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}
		
		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("AchievementsDialog", (reusableDialog) =>
			{
				_reusableDialog = reusableDialog;
				
				_view = reusableDialog.GetComponent<QuestView>();
				_view.Configure(this);

				reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				// This subscription is what routes the dialog's dismiss event to OnViewDismiss.
				reusableDialog.SubscribeToViewEvents(this);
				reusableDialog.Show();

				// The completion listener is added only once the dialog exists and is removed
				// again in OnViewDismiss.
				AddEventListeners();
			});
		}

		public void Dismiss()
		{
			// The field is null before the dialog is created and after OnViewDismiss, so Dismiss
			// does nothing then.
			if (_reusableDialog != null)
			{
                _reusableDialog.Hide();
			}
		}

		private void AddEventListeners()
        {
			QuestManager.OnQuestComplete += HandleQuestCompleted;
        }

        private void RemoveEventListeners()
        {
            QuestManager.OnQuestComplete -= HandleQuestCompleted;
        }

        private void HandleQuestCompleted(IQuest Quest)
        {
            Dismiss();
        }

		public void OnViewDismiss(GameObject view)
		{
            if (_collectionViewController != null)
            {
                _collectionViewController.HandleOnDismiss();
                _collectionViewController = null;
            }

			// Takes ShowView back out of the presentation manager that Present pushed it onto.
			ViewPresentationManager.Instance.Remove(ShowView);

			_reusableDialog.UnsubscribeToViewEvents(this);
			_reusableDialog = null;

			RemoveEventListeners();
		}

		#region IQuestViewDelegate

		public void PresentCollectionViewController(QuestCollectionView view)
		{
			// Called from QuestView.OnViewShowBegin; each show gets a new collection controller,
			// which loads its data right away.
			_collectionViewController = new QuestCollectionViewController(view);

			_collectionViewController.ReloadData();
		}

		public void HandleCloseClicked()
		{
			Dismiss();
		}

		#endregion
	}
}
