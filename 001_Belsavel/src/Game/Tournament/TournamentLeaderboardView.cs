/*
 * Drives the tournament leaderboard dialog. On every show it resets the four toggles to current
 * and global, then activates exactly one of four containers chosen by the data source's state.
 * When that state is Available it asks the delegate to build or refresh the row views inside the
 * supplied containers; otherwise it asks the delegate to dismiss them. Toggle callbacks are
 * filtered down to touched, changed values and forwarded as current/previous and global/friends
 * selections, while button presses go straight to the delegate. Refresh does nothing until
 * Configure has set both the data source and the delegate.
 */
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
    public class TournamentLeaderboardView : MonoBehaviour, IConfigurable<TournamentLeaderboardViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        /// <summary>
        /// Which single container Refresh activates; the data source decides the value.
        /// </summary>
        public enum ContainerState
        {
            Available,
            Unavailable,
            ConnectToFacebook,
            Loading
        }

        [SerializeField] private ViewShowHideHelper _viewShowHideHelper;

        [SerializeField, Header("Containers")] private RectTransform _boundaryRect;
        [SerializeField] private RectTransform _itemViewCollectionContainer;
        [SerializeField] private RectTransform _userItemViewContainer;
        [SerializeField] private GameObject _availableContainer;
        [SerializeField] private GameObject _unavailableContainer;
        [SerializeField] private GameObject _facebookNotConnectedContainer;
        [SerializeField] private GameObject _loadingContainer;
        [SerializeField] private ScrollSpatialHandler _spatialHandler;

        [SerializeField, Header("Toggles")] private Toggle _globalLeaderboardToggle;
        [SerializeField] private Toggle _friendsLeaderboardToggle;
        [SerializeField] private Toggle _currentLeaderboardToggle;
        [SerializeField] private Toggle _previousLeaderboardToggle;

        private ITournamentLeaderboardViewDataSource _dataSource;
        private ITournamentLeaderboardViewDelegate _delegate;

        /// <summary>
        /// Last accepted toggle values, used to drop repeated callbacks that carry an unchanged
        /// value. The current and previous toggles share _currentToggleValue.
        /// </summary>
        private bool _currentToggleValue;
        private bool _globalToggleValue;
        private bool _friendsToggleValue;

        void IViewShowBeginSubscriber.OnViewShowBegin(GameObject view)
        {
            // Toggles are reset before Refresh so every showing starts on the current, global
            // leaderboard.
            ResetToggles();
            Refresh();
        }

        /// <summary>
        /// Subscribing here and unsubscribing in OnDestroy is what routes the helper's show-begin
        /// notice to OnViewShowBegin.
        /// </summary>
        private void Awake()
        {
            _viewShowHideHelper.Subscribe(this);
        }

        private void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }

        public void Configure(TournamentLeaderboardViewConfig config)
        {
            _dataSource = config.DataSource;
            _delegate = config.Delegate;
        }

        public void Refresh()
        {
            // Nothing is drawn until Configure has supplied both collaborators, and an inactive
            // view is skipped; the next show calls Refresh again.
            if (_dataSource == null || _delegate == null)
            {
                return;
            }

            if (!isActiveAndEnabled)
            {
                return;
            }

            var containerState = _dataSource.ContainerState;

            _availableContainer.SetActive(containerState == ContainerState.Available);
            _unavailableContainer.SetActive(containerState == ContainerState.Unavailable);
            _facebookNotConnectedContainer.SetActive(containerState == ContainerState.ConnectToFacebook);
            _loadingContainer.SetActive(containerState == ContainerState.Loading);

            if (containerState == ContainerState.Available)
            {
                // The delegate owns the row views. The view only hands over the user-row
                // container, the scrolling list container and the clipping boundary.
                _delegate.PresentOrRefreshItemViews(_userItemViewContainer, _itemViewCollectionContainer, _boundaryRect);
            }
            else
            {
                _delegate.DismissItemViews();
            }
        }

        public void ResetScrollPosition()
        {
            _spatialHandler.MoveToIndex(0);
        }

        public void OnCurrentLeaderboardToggleChanged(bool isOn)
        {
            // Changes for which WasTouched is false are ignored. The cached-value check then drops
            // any callback whose value matches the last accepted one. Only switching on selects
            // anything, and true here means the current leaderboard.
            if (!_currentLeaderboardToggle.WasTouched())
            {
                return;
            }

            if (_currentToggleValue == isOn)
            {
                return;
            }
            _currentToggleValue = isOn;

            if (isOn)
            {
                _delegate.HandleLeaderboardSelected(true);
            }
        }

        public void OnPreviousLeaderboardToggleChanged(bool isOn)
        {
            if (!_previousLeaderboardToggle.WasTouched())
            {
                return;
            }

            // Compares against the same field the current toggle writes, so either toggle's last
            // accepted value gates the other. Switching on sends false, meaning the previous
            // leaderboard.
            if (_currentToggleValue == isOn)
            {
                return;
            }
            _currentToggleValue = isOn;

            if (isOn)
            {
                _delegate.HandleLeaderboardSelected(false);
            }
        }

        public void OnGlobalLeaderboardToggleChanged(bool isOn)
        {
            if (!_globalLeaderboardToggle.WasTouched())
            {
                return;
            }

            if (_globalToggleValue == isOn)
            {
                return;
            }
            _globalToggleValue = isOn;

            if (isOn)
            {
                // false selects the global list here; the friends handler sends true for friends
                // only.
                _delegate.HandleLeaderboardFilterSelected(false);
            }
        }

        public void OnFriendsLeaderboardToggleChanged(bool isOn)
        {
            if (!_friendsLeaderboardToggle.WasTouched())
            {
                return;
            }

            if (_friendsToggleValue == isOn)
            {
                return;
            }
            _friendsToggleValue = isOn;

            if (isOn)
            {
                _delegate.HandleLeaderboardFilterSelected(true);
            }
        }

        public void OnClosePressed()
        {
            _delegate.HandleCloseButtonPressed();
        }

        public void OnConnectToFacebookButtonPressed()
        {
            _delegate.HandleConnectToFacebookButtonPressed();
        }

        private void ResetToggles()
        {
            // Each SetIsOn is paired with its cached field so that later callbacks see the reset
            // values as already applied. The previous toggle has no field of its own; setting
            // _currentToggleValue to true covers it.
            _currentLeaderboardToggle.SetIsOn(true);
            _currentToggleValue = true;

            _globalLeaderboardToggle.SetIsOn(true);
            _globalToggleValue = true;

            _previousLeaderboardToggle.SetIsOn(false);
            _friendsLeaderboardToggle.SetIsOn(false);
            _friendsToggleValue = false;
        }
    }
}
