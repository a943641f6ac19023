/*
 * Presents the scratcher lose dialog through the view presentation queue, reusing or creating the
 * ReusableDialog. On dismissal it removes itself from the queue, unsubscribes, and runs the
 * optional callback.
 */
using Belsavel.UI;

namespace Belsavel.Game {
	public class ScratcherLoseViewController : IScratcherLoseViewDelegate, IViewEventSubscriber, IViewDismissSubscriber {
		private ScratcherLoseView _view;
		private ViewLoadRequest _loadRequest;
		private System.Action _onDismissCallback;

		public ScratcherLoseViewController(System.Action onDismissCallback = null) {
			// An empty delegate replaces null, so OnViewDismiss can always invoke the callback.
			_onDismissCallback = onDismissCallback ?? delegate {};
		}

		/// <summary>
		/// ShowView is queued, and the same method is later used in OnViewDismiss to remove this
		/// controller's entry from the queue.
		/// </summary>
		public static void Present(ScratcherLoseViewController controller, ViewPresentation mode) {
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, mode);
		}

		#region IScratcherLoseViewDelegate implementation

		/// <summary>
		/// Calls Cancel on _loadRequest without a null check, so ShowView must have run first.
		/// </summary>
		public void Dismiss() {
			_loadRequest.Cancel();
			if (_view != null) {
				_view.GetComponent<ReusableDialog>().Hide();
				_view = null;
			}
		}

		#endregion

		#region IViewDismissSubscriber implementation

		public void OnViewDismiss(UnityEngine.GameObject view) {
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
			_onDismissCallback();
		}

		#endregion

		private void ShowView() {
			_loadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("ScratcherLoseDialog", reusableDialog => {
				_view = reusableDialog.GetComponent<ScratcherLoseView>();
				_view.Configure(this);
				reusableDialog.SubscribeToViewEvents(this);
				reusableDialog.Show();
			});
		}
	}
}
