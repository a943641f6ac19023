/*
 * Drives one team's column on the leaderboard. It owns a scrollable collection of row controllers,
 * created on the first Refresh, and serves as their data source. Row count, row data and row type
 * all come from the manager's list for this bracket and team, read fresh on every call, so they
 * follow whatever the manager holds at that moment. A row is the user row when its entry is the
 * player; other rows are TeamA on the user's team and TeamB on the other team. After each layout
 * the column scrolls back to the top. Dismiss disposes the collection and drops the manager and
 * view.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    using Belsavel.Core;
    using Belsavel.UI;

    public class FlashTournamentLeaderboardTeamViewController :
        IFlashTournamentLeaderboardItemViewControllerDataSource,
        IFlashTournamentLeaderboardTeamViewDataSource,
        IScrollableViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>,
        IViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>,
        IScrollableViewControllerCollectionCallbackSubscriber
    {

        /// <summary>
        /// Created on the first Refresh and set back to null by Dismiss.
        /// </summary>
        private ScrollableViewControllerCollection<FlashTournamentLeaderboardItemViewController> _viewControllerCollection;
        private IFlashTournamentLeaderboardManager _leaderboardManager;
        private FlashTournamentLeaderboardTeamView _view;

        private int _bracketId;
        private int _teamId;

        public FlashTournamentLeaderboardTeamViewController(FlashTournamentLeaderboardTeamView view, IFlashTournamentLeaderboardManager leaderboardManager, int bracketId, int teamId)
        {
            _leaderboardManager = leaderboardManager;
            _bracketId = bracketId;
            _teamId = teamId;

            _view = view;
        }

        int IViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>.PoolCount
        {
            get
            {
                // The collection sizes itself from the current number of entries, so an empty list
                // gives no rows.
                return LeaderboardData.Count;
            }
        }

        String IFlashTournamentLeaderboardTeamViewDataSource.TeamScore
        {
            get
            {
                // The team total gets the same "n0" formatting as the row scores.
                return _leaderboardManager.GetTotalScoreForTeam(_bracketId, _teamId).ToString("n0");
            }
        }

        // dataSource
        FlashTournamentLeaderboardItemViewController.RowType IFlashTournamentLeaderboardItemViewControllerDataSource.GetRowType(int index)
        {
            // The player check comes first, so the player's own entry gets the user prefab rather
            // than the team prefab.
            if(IsUserRow(index))
            {
                return FlashTournamentLeaderboardItemViewController.RowType.UserRow;
            }
            else if(IsUsersTeam)
            {
                return FlashTournamentLeaderboardItemViewController.RowType.TeamA;
            }
            else
            {
                return FlashTournamentLeaderboardItemViewController.RowType.TeamB;
            }
        }

        IUserFlashTournamentLeaderboardData IFlashTournamentLeaderboardItemViewControllerDataSource.GetLeaderboardData(Int32 index)
        {
            return LeaderboardData[index];
        }

        // delegate

        Type IScrollableViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>.GetViewControllerType(int index)
        {
            return typeof(FlashTournamentLeaderboardItemViewController);
        }

        LayoutElementConfig IScrollableViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>.GetViewLayoutConfig(Int32 index)
        {
            return FlashTournamentLeaderboardItemViewController.kLayoutElementConfig;
        }

        FlashTournamentLeaderboardItemViewController IViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>.MakeViewController(Int32 index)
        {
            // The new controller reads its entry through this object by its Index.
            // ConfigureViewController below does nothing with the index.
            return new FlashTournamentLeaderboardItemViewController(this);
        }

        void IViewControllerCollectionDelegate<FlashTournamentLeaderboardItemViewController>.ConfigureViewController(FlashTournamentLeaderboardItemViewController controller, Int32 index)
        {
        }

        void IScrollableViewControllerCollectionCallbackSubscriber.OnLayoutComplete()
        {
            if(_view != null)
            {
                _view.ResetScrollPosition();
            }
        }

        // private properties 
        private IList<IUserFlashTournamentLeaderboardData> LeaderboardData
        {
            get 
            {
                return _leaderboardManager.GetLeaderboardData(_bracketId, _teamId);
            }
        }

        private Boolean IsUsersTeam
        {
            get
            {
                return (_teamId == _leaderboardManager.GetUserTeamId(_bracketId));
            }
        }

        // methods
        public void Dismiss()
        {
            if(_viewControllerCollection != null)
            {
                _viewControllerCollection.Dispose();
                _viewControllerCollection = null;
            }

            // After Dismiss the manager and view are gone; the leaderboard controller builds new
            // team controllers for the next layout.
            _leaderboardManager = null;
            _view = null;
        }

        public void Refresh()
        {
            if(_viewControllerCollection == null)
            {
                // Built once from the view's containers. Subscribing is what routes
                // OnLayoutComplete back here.
                _viewControllerCollection = new ScrollableViewControllerCollection<FlashTournamentLeaderboardItemViewController>(_view.ItemViewContainer, _view.BoundaryRect, this);
                _viewControllerCollection.Subscribe(this);
            }

            _viewControllerCollection.Refresh();
            // The team score label is set again on every refresh, after the rows.
            _view.Configure(this);
        }

        private bool IsUserRow(Int32 index)
        {
            // The index must be within the current list; it indexes the manager's list directly.
            return LeaderboardData[index].IsPlayer;
        }
    }
}
