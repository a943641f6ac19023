/*
 * Presents the flash tournament leaderboard dialog and acts as its data source and delegate.
 * Present pushes a request that runs ShowView, which displays a main-canvas snapshot and then
 * reuses or creates the dialog. Once the dialog exists, the controller starts a leaderboard
 * update, listens for tournament expiry, configures the view and shows it. While the update is
 * pending, IsLoading is true and the view tears down its team columns. When the update completes,
 * the view refreshes and builds a left column for the user's team and a right column for the other
 * team. A close press, tournament expiry or dismissal cancels the request, disposes the team
 * controllers and hides the dialog. The dismiss callback then detaches from events and calls the
 * caller's callback.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.UI.Snapshotter;
    using Belsavel.Game.Events;
    using Belsavel.Events;

    public class FlashTournamentLeaderboardViewController :
        IFlashTournamentLeaderboardViewDataSource,
        IFlashTournamentLeaderboardViewDelegate,
        IEventListenerBase,
        IEventListener<TournamentExpiredEvent>,
        IViewEventSubscriber,
        IViewDismissSubscriber
    {
        //
        // member variables
        //
        private FlashTournamentLeaderboardView _view;
        private PresentViewRequest _presentRequest;
        private ReusableDialog _dialog;
        /// <summary>
        /// Never null: the constructor substitutes an empty action, so OnViewDismiss calls it
        /// without a check.
        /// </summary>
        private Action _onDismissCallback;

        private ITournamentRoomData _tournamentRoomData;
        private IFlashTournamentLeaderboardManager _leaderboardManager;
        private FlashTournamentLeaderboardTeamViewController _leftTeamViewController;
        private FlashTournamentLeaderboardTeamViewController _rightTeamViewController;

        /// <summary>
        /// Set only when UpdateLeaderboard returns true, and cleared by HandleLeaderboardUpdated.
        /// </summary>
        private Boolean _isLoading;


        public FlashTournamentLeaderboardViewController(ITournamentRoomData tournamentRoomData, IFlashTournamentLeaderboardManager leaderboardManager, Action onDismissCallback = null)
        {
            _leaderboardManager = leaderboardManager;
            _tournamentRoomData = tournamentRoomData;
            _onDismissCallback = onDismissCallback ?? new Action(() => {});
        }

        // interface delegation
        Int64 IFlashTournamentLeaderboardViewDataSource.RemainingTime
        {
            get
            {
                // Measured against the current time on each read; the view restarts its countdown
                // from this value on every refresh.
                return _tournamentRoomData.GetTimeRemaining(TimeUtils.Now);
            }
        }

        Boolean IFlashTournamentLeaderboardViewDataSource.LeftIsWinning
        {
            get
            {
                // True when the winning team id matches the user's team id. PresentTeamViews
                // always puts that team on the left.
                return _leaderboardManager.GetWinningTeamId(FlashBracketId) == _leaderboardManager.GetUserTeamId(FlashBracketId);
            }
        }

        Boolean IFlashTournamentLeaderboardViewDataSource.IsLoading
        {
            get
            {
                return _isLoading;
            }
        }

        //
        // IViewDismissSubscriber delegation
        //
        void IViewDismissSubscriber.OnViewDismiss(GameObject view)
        {
            _presentRequest.Remove();
            _dialog.UnsubscribeToViewEvents(this);
            // Pairs with AttachToEvents in the load callback, so expiry events stop once the
            // dialog is gone.
            DetachFromEvents();

            _dialog = null;
            _view = null;
            // Called last, after all references are cleared, so the caller can reopen the
            // leaderboard from here.
            _onDismissCallback();
        }


        //
        // IFlashTournamentLeaderboardViewDelegate delegation
        //
        void IFlashTournamentLeaderboardViewDelegate.HandleCloseButtonPressed()
        {
            Dismiss();
        }

        void IFlashTournamentLeaderboardViewDelegate.PresentTeamViews(FlashTournamentLeaderboardTeamView leftTeam, FlashTournamentLeaderboardTeamView rightTeam)
        {
            // The user's team always goes into the left column and the other team into the right
            // column.
            int userTeamId = _leaderboardManager.GetUserTeamId(FlashBracketId);
            int otherTeamId = _leaderboardManager.GetOtherTeamId(FlashBracketId);

            _leftTeamViewController = new FlashTournamentLeaderboardTeamViewController(
                leftTeam, _leaderboardManager, FlashBracketId, userTeamId);

            _rightTeamViewController = new FlashTournamentLeaderboardTeamViewController(
                rightTeam, _leaderboardManager, FlashBracketId, otherTeamId);

            _leftTeamViewController.Refresh();
            _rightTeamViewController.Refresh();
        }

        void IFlashTournamentLeaderboardViewDelegate.DismissTeamViews()
        {
            if(_leftTeamViewController != null)
            {
                _leftTeamViewController.Dismiss();
            }
            if(_rightTeamViewController != null)
            {
                _rightTeamViewController.Dismiss();
            }
        }

        void IFlashTournamentLeaderboardViewDelegate.ConfigureTeamRewardItemViewList(RewardItemViewList teamRewardItemViewList)
        {
            List<Belsavel.Rewards.IReward> rewards = _tournamentRoomData.GrandPrizeReward;
            // The room's grand prize rewards are turned into item data sources for the shared
            // reward list.
            List<RewardItemViewDataSource> dataSource = rewards.CreateItemViewDataSourceList();
            teamRewardItemViewList.Configure(dataSource);
        }

        //
        // IEventListener delegation
        //
        void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentChangedEvent)
        {
            // Tournament expiry closes the leaderboard the same way the close button does.
            Dismiss();
        }

        //
        // private properties
        //
        private Int32 FlashBracketId
        {
            get
            {
                return _tournamentRoomData.TournamentId.FlashBracketId;
            }
        }

        //
        // public methods
        //
        public static void Present(FlashTournamentLeaderboardViewController controller, ViewPresentation mode)
        {
            controller._presentRequest = new PresentViewRequest(controller.ShowView, mode);
            controller._presentRequest.Push();
        }

        //
        // private methods
        //
        private void ShowView()
        {
            // The snapshot is shown before the dialog loads; removing it is left to the
            // SnapshotRemovalBehavior added below.
            MainCanvasSnapshotter.PauseAndDisplay();

            _presentRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(
                "FlashTournamentLeaderboardDialog",
                delegate(ReusableDialog dialog)
                {
                    // Loading starts before Show, so _isLoading is already set when the show-begin
                    // refresh runs.
                    LoadLeaderboardData();
                    AttachToEvents();

                    _view = dialog.GetComponent<FlashTournamentLeaderboardView>();
                    _view.Configure(new FlashTournamentLeaderboardViewConfig()
                    {
                        DataSource = this,
                        Delegate = this
                    });

                    _dialog = dialog;
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _dialog.SubscribeToViewEvents(this);
                    _dialog.Show();
                }
            );
        }

        private void Refresh()
        {
            if(_view != null)
            {
                _view.Refresh();
            }
        }

        private void Dismiss()
        {
            if(_presentRequest != null) {
                _presentRequest.Cancel();
            }

            // The team controllers are disposed and nulled here, so a later DismissTeamViews call
            // finds nothing to dismiss.
            if(_leftTeamViewController != null)
            {
                _leftTeamViewController.Dismiss();
                _leftTeamViewController = null;
            }
            if(_rightTeamViewController != null)
            {
                _rightTeamViewController.Dismiss();
                _rightTeamViewController = null;
            }

            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }

        public void AttachToEvents()
        {
            EventManager.AttachListener(this);
        }

        public void DetachFromEvents()
        {
            EventManager.DetachListener(this);
        }

        private void LoadLeaderboardData()
        {
            // When this returns false, _isLoading keeps its earlier value and the view builds
            // columns from the manager's current data.
            if(_leaderboardManager.UpdateLeaderboard(HandleLeaderboardUpdated, false))
            {
                _isLoading = true;
            }
        }

        private void HandleLeaderboardUpdated()
        {
            // Ends loading and refreshes; once the dialog is dismissed, _view is null and Refresh
            // does nothing.
            _isLoading = false;
            Refresh();
        }
    }
}
