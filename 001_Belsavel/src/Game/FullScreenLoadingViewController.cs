/*
 * Shows a full-screen loading view from a prefab name and reports when it finishes showing and
 * when it finishes hiding. Present queues ShowView with the view presentation manager, and
 * ShowView reuses or creates the view, subscribes to its events and shows it. Dismiss works at any
 * stage: it cancels a pending load, then either hides an existing view or removes the queued show
 * and fires the hide callback at once.
 */
using System;
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Game
{
	class FullScreenLoadingViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
	{
		private ReusableView _view;
		private ViewLoadRequest _viewLoadRequest;

		private Action _showEndCallback;
		private Action _hideEndCallback;
		private string _prefabName;

		public FullScreenLoadingViewController(string prefabName, Action showEndCallback, Action hideEndCallback)
		{
			_showEndCallback = showEndCallback;
			_hideEndCallback = hideEndCallback;
			_prefabName = prefabName;
		}

		public static void Present(FullScreenLoadingViewController controller)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, ViewPresentation.Immediate);
		}

		private void ShowView()
		{
			_viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>(_prefabName, (view) => 
			{
				_view = view;
				_view.SubscribeToViewEvents(this);
				_view.Show();
			});
		}

		public void Dismiss()
		{
			if (_viewLoadRequest != null)
			{
				_viewLoadRequest.Cancel();
			}
			if (_view != null)
			{
				_view.Hide();
			}
			else
			{
				ViewPresentationManager.Instance.Remove(ShowView);
				_viewLoadRequest = null;
				_showEndCallback = null;
				if (_hideEndCallback != null)
				{
					_hideEndCallback();
					// Clearing the callback means hide completion is reported at most once, by
					// whichever path reaches it first.
					_hideEndCallback = null;
				}
			}
		}

		void IViewShowEndSubscriber.OnViewShowEnd(GameObject view)
		{
			if (_showEndCallback != null)
			{
				_showEndCallback();
			}
		}

		void IViewHideEndSubscriber.OnViewHideEnd(GameObject view)
		{
			if (_hideEndCallback != null)
			{
				_hideEndCallback();
				_hideEndCallback = null;
			}
		}

		void IViewDismissSubscriber.OnViewDismiss(GameObject view)
		{
			// Dropping every reference here means a later Dismiss takes the no-view branch.
			_view.UnsubscribeToViewEvents(this);
			ViewPresentationManager.Instance.Remove(ShowView);
			_showEndCallback = null;
			_viewLoadRequest = null;
			_view = null;
		}
	}
}
