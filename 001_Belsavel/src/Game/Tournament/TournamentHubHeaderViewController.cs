/*
 * Controls the hub header. It shows a reusable header view and acts as that view's data source and
 * delegate, turning the view's requests into calls on the hub-level data source and delegate given
 * at construction. Present loads the view through the ViewManager and configures it in the
 * callback. Disposing the controller hides the view, and the dismiss event drops every reference.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;


namespace Belsavel.Game.Tournament
{
	public class TournamentHubHeaderViewController : IDisposable, ITournamentHubHeaderViewDataSource, ITournamentHubHeaderViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		string _viewPrefabName;

		ViewManager _viewManager;
		ReusableView _reusableView;

		TournamentHubHeaderView _hubHeaderView;

		ITournamentHubHeaderViewControllerDataSource _headerViewDataSource;
		ITournamentHubHeaderViewControllerDelegate _headerViewDelegate;

		public TournamentHubHeaderViewController(ViewManager viewManager, string prefabName, ITournamentHubHeaderViewControllerDataSource headerViewDataSource, ITournamentHubHeaderViewControllerDelegate headerViewDelegate)
		{
			_viewManager = viewManager;
			_viewPrefabName = prefabName;
			_headerViewDataSource = headerViewDataSource;
			_headerViewDelegate = headerViewDelegate;
		}		

		public string TournamentNameLabel
		{
			get {
				return _headerViewDataSource.TournamentName;
			}
		}

		public long RemainingTournamentTime
		{
			get 
			{
				// The room is reloaded on every read and measured against TimeUtils.Now, so each
				// countdown setup starts from the current remaining time.
				var tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById(TournamentId);
				var remainingTournamentTime = tournamentData.GetTimeRemaining(TimeUtils.Now);

				return remainingTournamentTime;
			}
		}

		TournamentId TournamentId
		{
			get {
				return _headerViewDataSource.TournamentRoomData.TournamentId;
			}
		}

		public static void Present(TournamentHubHeaderViewController viewController)
		{
			viewController.ShowView();
		}

		void ShowView()
		{
			// The view is configured and subscribed before Show so that the header's show-begin
			// refresh already has a data source.
			_viewManager.FindReuseOrCreate<ReusableView>(_viewPrefabName, (ReusableView view) =>
			{
				_reusableView = view;
				_hubHeaderView = _reusableView.GetComponent<TournamentHubHeaderView>();

				var hubHeaderViewConfig = new TournamentHubHeaderViewConfig();
				hubHeaderViewConfig.dataSource = this;
				hubHeaderViewConfig.viewDelegate = this;

				_hubHeaderView.Configure(hubHeaderViewConfig);
				_reusableView.SubscribeToViewEvents(this);

				_reusableView.Show();
			});
		}

		public void OnViewDismiss(GameObject view)
		{
			// Unsubscribes and clears all references, so this controller no longer holds the
			// reused view or the hub objects.
			_reusableView.UnsubscribeToViewEvents(this);
			_reusableView = null;
			_hubHeaderView = null;
			_headerViewDataSource = null;
			_headerViewDelegate = null;
		}

		public void Dispose() 
		{
			Dismiss();
		}

		void Dismiss()
		{
			_reusableView.Hide();
		}

		public void HandleTournamentInfoButtonPressed()
		{
			var config = new Tutorials.GameTypeIntroViewControllerConfig();
			// The intro screen is built from the room's display info, read fresh through
			// TournamentRoomData.
			config.displayInfo = _headerViewDataSource.TournamentRoomData.DisplayInfo;

			var controller = new Tutorials.GameTypeIntroViewController(config);

			Tutorials.GameTypeIntroViewController.Present (controller);
		}

		public void HandlePayoutInfoButtonPressed()
		{
			_headerViewDelegate.PresentPrizeInfo();
		}
	}
}
