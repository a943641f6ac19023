/*
 * Drives the final rank dialog for one tournament, serving as data source and delegate for both
 * the summary view and the player profiles view on the same dialog. The constructor loads the
 * tournament, the user's progress and the group leaderboard once. Present queues a view request
 * whose ShowView callback reuses or creates the dialog. OnNewViewCreated then configures both
 * views, listens for tournament expiry, wires the Android back button and shows the dialog.
 * Dismiss only cancels the request and hides the dialog; OnViewDismiss tears down the events,
 * header, request and image downloads when the dialog reports it is gone.
 */
namespace Belsavel.Game.Tournament
{
	using System;
	using System.Collections.Generic;
	using Belsavel.Core;
	using Belsavel.Currency;
	using Belsavel.Events;
	using Belsavel.Game;
	using Belsavel.Game.Events;
	using Belsavel.Social;
	using Belsavel.UI;
	using UnityEngine.UI;

	using Image = UnityEngine.UI.Image;

	public class TournamentSummaryViewController : IPlayerProfilesViewDataSource, IPlayerProfilesViewDelegate, ITournamentSummaryViewDelegate, ITournamentSummaryViewDataSource, IEventListener<TournamentExpiredEvent>, IViewDismissSubscriber
	{
		private const string kViewPrefabName = "TournamentFinalRankDialog";

		private ReusableDialog _reusableView = null;
		private TournamentSummaryView _view = null;

		private ITournamentHubHeaderViewControllerDataSource _headerViewDataSource = null;
		private ITournamentHubHeaderViewControllerDelegate _headerViewDelegate = null;
		private PresentViewRequest _presentViewRequest = null;
		private IDisposable _hubHeaderDisposable = null;

		private Action _replayTournamentAction = null;

		private ITournamentRoomData _tournamentData = null;
		private IUserTournamentRoomData _userTournamentData = null;
		private UserTournamentLeaderboardData _userLeaderboardData = null;
		private IList<UserTournamentLeaderboardData> _leaderboardData = null;

		private List<Belsavel.Core.CoroutineHelper> _fbProfileImageCoroutineHelpers = new List<Belsavel.Core.CoroutineHelper>();

		public TournamentSummaryViewController(ITournamentHubHeaderViewControllerDataSource headerViewDataSource, ITournamentHubHeaderViewControllerDelegate headerViewDelegate, TournamentId tournamentId, Action replayTournamentAction)
		{
			_headerViewDataSource = headerViewDataSource;
			_headerViewDelegate = headerViewDelegate;
			// A null replay action becomes a no-op, so the replay button can always invoke it.
			_replayTournamentAction = replayTournamentAction ?? delegate {};

			var tournamentManager = TournamentManagerFactory.GetManager();
			_tournamentData = tournamentManager.LoadTournamentDataById(tournamentId);
			_userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);

			// Both leaderboard lookups use the tournament's group id, so _tournamentData has to be
			// loaded first.
			_userLeaderboardData = TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(_tournamentData.TournamentGroupId, false);
			_leaderboardData = TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardForTournamentGroup(_tournamentData.TournamentGroupId);
		}

		// ----------------------------------
		// ITournamentSummaryViewDataSource
		// ----------------------------------

		string ITournamentSummaryViewDataSource.TournamentCost
		{
			get
			{
				// The cost schedule is looked up by the user's current match number.
				var rank = _userTournamentData.CurrentMatchNumber;
				return _tournamentData.CostSchedule.GetCurrentValue(rank).GetSingularFormattedAmountString();
			}
		}

		bool ITournamentSummaryViewDataSource.ShouldShowPlayerProfile    
		{
			get
			{
				// Only players ranked 4th or lower get the separate profile block.
				return _userLeaderboardData.Rank > 3;
			}
		}

		string ITournamentSummaryViewDataSource.PlayerLevelLabel
		{
			get
			{
				return string.Format(AppSharedStrings.GeneralLevelShortFormat, _userLeaderboardData.UserLevel);
			}
		}

		string ITournamentSummaryViewDataSource.PlayerRankLabel
		{
			get
			{
				return StringUtils.GetOrdinalNumber(_userLeaderboardData.Rank);
			}
		}

		string ITournamentSummaryViewDataSource.PlayerFBUserId
		{
			get
			{
				return _userLeaderboardData.FbUserId;
			}
		}

		int ITournamentSummaryViewDataSource.GetRank(int index)
		{
			// An index past the end of the leaderboard falls back to index + 1, so index 2 gives
			// rank 3.
			return (_leaderboardData.ContainsIndex(index)) ? _leaderboardData[index].Rank : index + 1;
		}

		// -----------------------------------
		// IPlayerProfilesViewDataSource
		// ----------------------------------

		bool IPlayerProfilesViewDataSource.ShouldShowBadge(int index)
		{
			// Every slot shows a badge, even when GetBadgeText returns an empty string for it.
			return true;
		}

		string IPlayerProfilesViewDataSource.GetBadgeText(int index)
		{
			if (_leaderboardData.ContainsIndex(index))
			{
				return string.Format(AppSharedStrings.GeneralLevelShortFormat, _leaderboardData[index].UserLevel);
			}
			// A missing entry gets an empty badge here, and an empty name in GetName below, rather
			// than an error.
			return string.Empty;
		}

		string IPlayerProfilesViewDataSource.GetName(int index)
		{
			if (_leaderboardData.ContainsIndex(index))
			{
				var data = _leaderboardData[index];
				// The user's own entry shows the default user name instead of its DisplayName.
				if (data.IsPlayer)
				{
					return AppSharedStrings.DefaultUserName;
				}
				return _leaderboardData[index].DisplayName;
			}
			return string.Empty;
		}

		// -----------------------------------
		// IPlayerProfilesViewDelegate
		// ----------------------------------

		void IPlayerProfilesViewDelegate.ConfigureAvatarImage(Image avatarImage, int index)
		{
			var data = _leaderboardData.GetValueOrDefault(index);
			// A missing entry still starts a download, with an empty id and the default avatar
			// name.
			var fbUserId = (data == null) ? string.Empty : data.FbUserId;
			var fbProfileImageCoroutineHelper = CoroutineHelper.StartCoroutine(
				Singleton<FacebookHelper>.Instance.DownloadProfileImageForFbuid(fbUserId, "large", avatarImage, _view.GetDefaultTournamentAvatarImageName(), true));
			// Each download is tracked so that OnViewDismiss can stop it.
			_fbProfileImageCoroutineHelpers.Add(fbProfileImageCoroutineHelper);
		}

		// -----------------------------
		// ITournamentSummaryViewDelegate
		// -----------------------------

		void ITournamentSummaryViewDelegate.HandleReplayButtonPressed()
		{
			// The replay action runs before the dialog is dismissed.
			_replayTournamentAction();
			Dismiss();
		}

		void ITournamentSummaryViewDelegate.HandleCloseButtonPressed()
		{
			Dismiss();
		}

		void ITournamentSummaryViewDelegate.PresentHeader(ViewManager viewManager)
		{
			// Any header already shown is disposed first, so at most one header is held at a time.
			DismissHeader();

			var hubHeaderController = new TournamentHubHeaderViewController(viewManager, "HubHeaderTournamentInfoContainer", _headerViewDataSource, _headerViewDelegate);
			TournamentHubHeaderViewController.Present(hubHeaderController);
			// Stored as IDisposable so DismissHeader can tear it down later.
			_hubHeaderDisposable = hubHeaderController;
		}

		// -----------------------------
		// IEventListener
		// -----------------------------

		void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
		{
			// An expired tournament closes the dialog the same way the close button does.
			Dismiss();
		}

		public static void Present(TournamentSummaryViewController controller, ViewPresentation mode)
		{
			// The request calls ShowView when it is processed. Keeping the request lets Dismiss
			// cancel it before the view appears and lets OnViewDismiss remove it.
			controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
			controller._presentViewRequest.Push();
		}

		private void ShowView()
		{
			_presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(kViewPrefabName, OnNewViewCreated);
		}

		public void Dismiss()
		{
			// Either step may be skipped: the request is null once the view has been dismissed,
			// and the view is null until it has been created.
			if (_presentViewRequest != null)
			{
				_presentViewRequest.Cancel();
			}

			if (_reusableView != null)
			{
				_reusableView.Hide();
			}
		}

		public void OnViewDismiss(UnityEngine.GameObject view)
		{
			// Teardown happens here rather than in Dismiss, so it runs whenever the dialog reports
			// its dismissal.
			DetachFromEvents();
			DismissHeader();

			_reusableView.UnsubscribeToViewEvents(this);
			_reusableView = null;

			_presentViewRequest.Remove();
			_presentViewRequest = null;

			// Stops every tracked avatar download, then empties the list for the next showing.
			for (var i = 0; i < _fbProfileImageCoroutineHelpers.Count; ++i)
			{
				_fbProfileImageCoroutineHelpers[i].Stop();
			}
			_fbProfileImageCoroutineHelpers.Clear();
		}

		public void AttachToEvents()
		{
			EventManager.AttachListener<TournamentExpiredEvent>(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener<TournamentExpiredEvent>(this);
		}

		private void DismissHeader()
		{
			if (_hubHeaderDisposable != null)
			{
				_hubHeaderDisposable.Dispose();
				_hubHeaderDisposable = null;
			}
		}

		private void OnNewViewCreated(ReusableDialog reusableView)
		{
			// _view is assigned before the profiles view is configured, because
			// ConfigureAvatarImage reads the default avatar name from it.
			_view = reusableView.GetComponent<TournamentSummaryView>();
			_view.Configure(new TournamentSummaryViewConfig() { Delegate = this, DataSource = this });

			// Expiry events are only listened to once a view exists; DetachFromEvents in
			// OnViewDismiss reverses this.
			AttachToEvents();

			var profilesView = reusableView.GetComponent<PlayerProfilesView>();
			profilesView.Configure(new PlayerProfilesViewConfig() { Delegate = this, DataSource = this });

			// _reusableView is only set at this point, so a Dismiss before this just cancels the
			// request.
			_reusableView = reusableView;

			_reusableView.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = new AndroidBackButtonCallback(Dismiss);

			// This subscription is what makes OnViewDismiss run when the dialog is dismissed.
			_reusableView.SubscribeToViewEvents(this);
			_reusableView.Show();
		}
	}
}
