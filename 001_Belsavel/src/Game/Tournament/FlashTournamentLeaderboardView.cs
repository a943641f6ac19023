/*
 * Dialog content for the flash tournament leaderboard. Each time the dialog begins to show, it
 * refreshes from its data source: team reward list, countdown and loading indicator. Once loading
 * has finished it asks the delegate to build both team columns; while loading it asks the delegate
 * to tear them down. Configure only stores the data source and delegate, and Dispose clears them.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    using Belsavel.Core;
    using Belsavel.Social;
    using Belsavel.Game;
    using Belsavel.UI;

    public class FlashTournamentLeaderboardView :
        MonoBehaviour,
        IConfigurable<FlashTournamentLeaderboardViewConfig>,
        IDisposable,
        IViewEventSubscriber,
        IViewShowBeginSubscriber
    {
        // constants
        const string kAnimatorBoolLeftIsWinning = "LeftIsWinning";

        [SerializeField] private FlashTournamentLeaderboardTeamView _rightTeam;
        [SerializeField] private FlashTournamentLeaderboardTeamView _leftTeam;
        [SerializeField] private CountdownLabel _timerLabel;
        [SerializeField] private ViewShowHideHelper _viewShowHideHelper;
        [SerializeField] private AnimatorStateMachineAdapter _animatorAdapter;
        [SerializeField] private GameObject _loadingContainer;
        [SerializeField] private RewardItemViewList _teamRewardItemViewList;

        // member variables
        private IFlashTournamentLeaderboardViewDataSource _dataSource;
        private IFlashTournamentLeaderboardViewDelegate _delegate;

        void IViewShowBeginSubscriber.OnViewShowBegin(GameObject obj)
        {
            Refresh();
        }

        void IDisposable.Dispose()
        {
            _dataSource = null;
            _delegate = null;
        }

        private void Awake()
        {
            // Subscribing in Awake and unsubscribing in OnDestroy keeps show events calling
            // Refresh for the whole life of the view.
            _viewShowHideHelper.Subscribe(this);
        }

        private void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }

        public void Configure(FlashTournamentLeaderboardViewConfig config)
        {
            _dataSource = config.DataSource;
            _delegate = config.Delegate;
        }

        public void Refresh()
        {
            // Refresh before Configure, or after Dispose, does nothing.
            if(_dataSource == null || _delegate == null)
            {
                return;
            }

            // An inactive view is skipped, so a refresh from a finished load while the dialog is
            // hidden builds no team columns.
            if(!isActiveAndEnabled)
            {
                return;
            }

            _delegate.ConfigureTeamRewardItemViewList(_teamRewardItemViewList);
            _timerLabel.SetupCountdown(_dataSource.RemainingTime);
            _loadingContainer.SetActive(_dataSource.IsLoading);

            if(!_dataSource.IsLoading) {
                // The left column always holds the user's team, so this bool is true when the
                // user's team is winning.
                _animatorAdapter.SetBool(kAnimatorBoolLeftIsWinning, _dataSource.LeftIsWinning);
                // Each call makes the delegate create a new pair of team controllers.
                _delegate.PresentTeamViews(_leftTeam, _rightTeam);
            }
            else {
                _delegate.DismissTeamViews();
            }
        }

        public void OnCloseButtonPressed()
        {
            _delegate.HandleCloseButtonPressed();
        }
    }
}
