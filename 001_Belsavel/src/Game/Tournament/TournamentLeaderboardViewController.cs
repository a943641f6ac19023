/*
 * Controls the tournament leaderboard dialog and feeds its scrolling list. Present queues a view
 * request. When the dialog is created, the controller attaches to login and tournament-expiry
 * events, starts the leaderboard and invitable-friend loads, and configures the view with itself
 * as both data source and delegate. A counter of pending loads keeps the view in its Loading state
 * and refreshes it when the last load finishes. The list mixes invite rows in among leaderboard
 * rows, so collection indices map to data indices by subtracting the invite rows before them; a
 * separate pinned user row uses index -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Bingo;
using Belsavel.Game.Events;
using Belsavel.LorreNo;
using Belsavel.Social;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
    public class TournamentLeaderboardViewController : 
        ITournamentLeaderboardItemViewControllerDataSource, 
        ITournamentLeaderboardSocialItemViewControllerDataSource,
        ITournamentLeaderboardViewDataSource,
        ITournamentLeaderboardViewDelegate,
        IEventListener<TournamentExpiredEvent>,
        IScrollableViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>,
        IViewDismissSubscriber,
        IScrollableViewControllerCollectionCallbackSubscriber
    {
        /// <summary>
        /// Index given to the pinned user row. GetRealDataIndex leaves it at -1 because no invite
        /// rows are counted before it, and that is how the data-source methods recognise it.
        /// </summary>
        private const int kUserRowIndex = -1;
        /// <summary>
        /// An invite row follows each block of this many leaderboard rows, so invite slots sit at
        /// collection indices 10, 21, 32 and so on, every 11th position.
        /// </summary>
        private const int kInviteRowFrequency = 10;
        /// <summary>
        /// Profile images per invite row. It is also the divisor that turns the friend count into a
        /// number of full invite rows.
        /// </summary>
        private const int kNumberOfFriendsPerItemView = 4;
        /// <summary>
        /// Cap on invite rows when the leaderboard itself has no entries.
        /// </summary>
        private const int kNumberOfInviteRowsToShowForEmpty = 5;
        /// <summary>
        /// Ranks 1 to 3 get large rows; all others get mini rows.
        /// </summary>
        private const int kMaxRankForLargeViews = 3;

        private TournamentLeaderboardView _view;
        private ReusableDialog _reusableDialog;
        private PresentViewRequest _presentViewRequest;
        private IScrollableViewControllerCollectionElement _userRowViewController;
        private ScrollableViewControllerCollection<IScrollableViewControllerCollectionElement> _viewControllerCollection;
        /// <summary>
        /// Profile image links of invitable friends, sliced four at a time for invite rows.
        /// </summary>
        private List<string> _invitableFriendsProfiles = new List<string>();

        /// <summary>
        /// Selection state set through the view's toggles. Every data property re-queries the
        /// manager with these two flags, so changing them switches the list shown.
        /// </summary>
        private bool _friendLeaderboardSelected;
        private bool _currentLeaderboardSelected = true;

        private int _tournamentGroupId;
        /// <summary>
        /// Number of loads still pending; any positive value makes the view show Loading.
        /// </summary>
        private int _processingViewCount;

        private string _voicePrefix;

        /// <summary>
        /// Each tab's voice clip plays only the first time that tab is chosen on this controller.
        /// </summary>
        private bool _globalTabSelectedOnce;
        private bool _friendsTabSelectedOnce;

        private Action _onDismissCallback;

        public TournamentLeaderboardViewController(int tournamentGroupId, string voicePrefix, Action onDismissCallback = null)
        {
            _tournamentGroupId = tournamentGroupId;
            _voicePrefix = voicePrefix;
            // A null callback is replaced with a no-op so OnViewDismiss can invoke it
            // unconditionally.
            _onDismissCallback = onDismissCallback ?? (() => {});
        }

        TournamentLeaderboardView.ContainerState ITournamentLeaderboardViewDataSource.ContainerState
        {
            get
            {
                // Checks run in priority order: pending loads first, then the friends tab without
                // a connected account, then missing data. An empty list counts as Unavailable only
                // on the global tab; the friends tab with no entries stays Available so invite
                // rows can fill it.
                if (IsLoadingData)
                {
                    return TournamentLeaderboardView.ContainerState.Loading;
                }

                if (_friendLeaderboardSelected && !FacebookManager.Instance.IsConnected())
                {
                    return TournamentLeaderboardView.ContainerState.ConnectToFacebook;
                }

                if (!HasLeaderboardData)
                {
                    return TournamentLeaderboardView.ContainerState.Unavailable;
                }

                if (!_friendLeaderboardSelected && FullLeaderboardData.IsEmpty())
                {
                    return TournamentLeaderboardView.ContainerState.Unavailable;
                }

                return TournamentLeaderboardView.ContainerState.Available;
            }
        }

        private bool HasLeaderboardData
        {
            get
            {
                if (_currentLeaderboardSelected)
                {
                    return TournamentLeaderboardManagerLocator.GetManager().HasCurrentLeaderboardForTournamentGroup(_tournamentGroupId);
                }
                return TournamentLeaderboardManagerLocator.GetManager().HasPreviousLeaderboardForTournamentGroup(_tournamentGroupId);
            }
        }

        private UserTournamentLeaderboardData UserLeaderboardData
        {
            get
            {
                if (_currentLeaderboardSelected)
                {
                    return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(_tournamentGroupId, _friendLeaderboardSelected);
                }
                return TournamentLeaderboardManagerLocator.GetManager().GetPreviousLeaderboardPlayerData(_tournamentGroupId, _friendLeaderboardSelected);
            }
        }
        
        private IList<UserTournamentLeaderboardData> FullLeaderboardData
        {
            get
            {
                if (_currentLeaderboardSelected)
                {
                    return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardForTournamentGroup(_tournamentGroupId, _friendLeaderboardSelected);
                }
                return TournamentLeaderboardManagerLocator.GetManager().GetPreviousLeaderboardForTournamentGroup(_tournamentGroupId, _friendLeaderboardSelected);
            }
        }

        string[] ITournamentLeaderboardSocialItemViewControllerDataSource.GetInvitableFriends(int index)
        {
            // For a non-empty leaderboard the invite row itself is left out by counting invite
            // rows only up to index - 1. The row at index 10 counts 0 earlier rows and shows
            // friends 0-3; the row at 21 counts 1 and starts at friend 4. With an empty
            // leaderboard every row is an invite row and the count is the index itself, so row 2
            // starts at friend 8.
            var numberOfRows = FullLeaderboardData.Count == 0 ? NumberOfInviteRowsSoFar(index) : NumberOfInviteRowsSoFar(index - 1);
            var startingFriendIndex = numberOfRows*kNumberOfFriendsPerItemView;
            // At most four profiles are returned. Once the start index passes the end of the list,
            // an empty array is returned.
            var numberOfRemainingFriends = Mathf.Max(_invitableFriendsProfiles.Count - startingFriendIndex, 0);
            if (numberOfRemainingFriends > 0)
            {
                var displayCount = numberOfRemainingFriends > kNumberOfFriendsPerItemView ? kNumberOfFriendsPerItemView : numberOfRemainingFriends;
                return _invitableFriendsProfiles.GetRange(startingFriendIndex, displayCount).ToArray();
            }
            return new string[0];
        }

        void IViewDismissSubscriber.OnViewDismiss(GameObject view)
        {
            // Events are detached first, so login and expiry callbacks no longer reach this
            // controller while the row views and their collection are torn down.
            DetachFromEvents();
            DismissItemViews();

            if (_viewControllerCollection != null)
            {
                _viewControllerCollection.Dispose();
            }
            _reusableDialog.UnsubscribeToViewEvents(this);

            // Removing the request and then invoking the callback ends this controller's
            // presentation.
            _presentViewRequest.Remove();
            _onDismissCallback();
        }

        private bool IsLoadingData
        {
            get { return _processingViewCount > 0; }
        }

        bool ITournamentLeaderboardItemViewControllerDataSource.GetIsCurrentTournamentDisplayed()
        {
            return _currentLeaderboardSelected;
        }

        TournamentLeaderboardItemViewController.RowType ITournamentLeaderboardItemViewControllerDataSource.GetRowType(int index)
        {
            // GetRealDataIndex subtracts the invite rows above this collection index. A result of
            // -1 marks the user row; otherwise the entry's rank decides between the large and mini
            // layouts.
            var realIndex = GetRealDataIndex(index);
            if (realIndex == kUserRowIndex)
            {
                return TournamentLeaderboardItemViewController.RowType.UserRow;
            }

            if (FullLeaderboardData[realIndex].Rank <= kMaxRankForLargeViews)
            {
                return TournamentLeaderboardItemViewController.RowType.LargeRow;
            }
            return TournamentLeaderboardItemViewController.RowType.MiniRow;
        }

        UserTournamentLeaderboardData ITournamentLeaderboardItemViewControllerDataSource.GetUserLeaderboardData(int index)
        {
            var realIndex = GetRealDataIndex(index);
            if (realIndex == kUserRowIndex)
            {
                return UserLeaderboardData;
            }
            
            // The list is fetched once so the range check and the lookup use the same list. An
            // index outside it yields an entry built from null rather than an exception.
            var leaderboardList = FullLeaderboardData;

            if (leaderboardList.ContainsIndex(realIndex))
            {
                return leaderboardList[realIndex];
            }
            return new UserTournamentLeaderboardData(null);
        }

        bool ITournamentLeaderboardItemViewControllerDataSource.GetIsUser(int index)
        {
            int realIndex = GetRealDataIndex(index);
            // Indexes the list directly, so it expects a leaderboard row rather than the user row
            // at -1.
            return FullLeaderboardData[realIndex].IsPlayer;
        }

        bool ITournamentLeaderboardItemViewControllerDataSource.GetIsInTournament(int index)
        {
            int realIndex = GetRealDataIndex(index);
            // Leaderboard rows always count as in the tournament; the pinned user row counts only
            // if the player has played.
            return realIndex != kUserRowIndex || UserLeaderboardData.HasPlayed;
        }

        void IScrollableViewControllerCollectionCallbackSubscriber.OnLayoutComplete()
        {
            // Every completed layout of the collection scrolls back to the top, provided a view
            // exists.
            if (_view != null)
            {
                _view.ResetScrollPosition();
            }
        }

        IScrollableViewControllerCollectionElement IViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>.MakeViewController(int index)
        {
            // Invite positions get social rows that use this controller as their data source; all
            // other positions get leaderboard rows.
            if (IsInviteIndex(index))
            {
                return new TournamentLeaderboardSocialItemViewController(this);
            }
            return new TournamentLeaderboardItemViewController(this);
        }

        void IViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>.ConfigureViewController(IScrollableViewControllerCollectionElement viewController, int index)
        {
        }

        int IViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>.PoolCount
        {
            get
            {
                // The total is the leaderboard entries plus invite rows, which are added only when
                // the account is connected. Because && binds tighter than ||, one invite row is
                // added when there are at most four friends or 1 to 10 entries. With no entries,
                // up to five rows of four friends are added. Otherwise one row per full block of
                // ten entries is added, limited by the friends available: 35 entries and 30
                // friends give 35 + 3 = 38, while 10 friends fail 10 > 12 and give 35 + 10 / 4 =
                // 37.
                var baseCount = FullLeaderboardData.Count;
                if (FacebookManager.Instance.IsConnected())
                {
                    if (_invitableFriendsProfiles.Count <= kNumberOfFriendsPerItemView || baseCount > 0 && baseCount <= kInviteRowFrequency)
                    {
                        baseCount += 1;
                    }
                    else if (baseCount == 0)
                    {
                        if (_invitableFriendsProfiles.Count > kNumberOfFriendsPerItemView*kNumberOfInviteRowsToShowForEmpty)
                        {
                            baseCount += kNumberOfInviteRowsToShowForEmpty;
                        }
                        else
                        {
                            baseCount += _invitableFriendsProfiles.Count / kNumberOfFriendsPerItemView;
                        }
                    }
                    else
                    {
                        var numberOfRows = Mathf.FloorToInt(baseCount/(float) kInviteRowFrequency);
                        if (_invitableFriendsProfiles.Count > numberOfRows*kNumberOfFriendsPerItemView)
                        {
                            baseCount += numberOfRows;
                        }
                        else
                        {
                            baseCount += _invitableFriendsProfiles.Count/kNumberOfFriendsPerItemView;
                        }
                    }
                }
                return baseCount;
            }
        }

        Type IScrollableViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>.GetViewControllerType(int index)
        {
            // Must agree with MakeViewController so pooled controllers match the type the
            // collection expects at each index.
            if (IsInviteIndex(index))
            {
                return typeof (TournamentLeaderboardSocialItemViewController);
            }
            return typeof (TournamentLeaderboardItemViewController);
        }

        LayoutElementConfig IScrollableViewControllerCollectionDelegate<IScrollableViewControllerCollectionElement>.GetViewLayoutConfig(int index)
        {
            // Invite rows use the social row's fixed layout; leaderboard rows are sized by their
            // row type.
            if (IsInviteIndex(index))
            {
                return TournamentLeaderboardSocialItemViewController.kViewLayoutConfig;
            }
            ITournamentLeaderboardItemViewControllerDataSource that = this; //Gets around the compiler's stupid error
            TournamentLeaderboardItemViewController.RowType rowType = that.GetRowType(index);
            return TournamentLeaderboardItemViewController.GetViewLayoutConfig(rowType);
        }

        void ITournamentLeaderboardViewDelegate.HandleCloseButtonPressed()
        {
            Dismiss();
        }

        void ITournamentLeaderboardViewDelegate.HandleConnectToFacebookButtonPressed()
        {
            // Counts the login as a pending load, so the view shows Loading until the success or
            // failure handler calls DoneLoadingData.
            StartLoadingData();
            FacebookManager.Instance.Login();
            Refresh();
        }

        void ITournamentLeaderboardViewDelegate.HandleLeaderboardSelected(bool isCurrent)
        {
            // Switching between the current and previous leaderboards resets scrolling so the new
            // list starts at the top.
            _currentLeaderboardSelected = isCurrent;
            _view.ResetScrollPosition();
            Refresh();
        }

        void ITournamentLeaderboardViewDelegate.HandleLeaderboardFilterSelected(bool isFriendsOnly)
        {
            _friendLeaderboardSelected = isFriendsOnly;

            if (isFriendsOnly && !_friendsTabSelectedOnce)
            {
                // The clip key is resolved with the voice prefix given to the constructor.
                AudioController.Instance.PlaySFX(SoundDefinitionList.Instance.MapKeyToFile("viewFriendLeaderboard", _voicePrefix), 1f);
                _friendsTabSelectedOnce = true;
            }
            else if (!isFriendsOnly && !_globalTabSelectedOnce)
            {
                AudioController.Instance.PlaySFX(SoundDefinitionList.Instance.MapKeyToFile("viewGlobalLeaderboard", _voicePrefix), 1f);
                _globalTabSelectedOnce = true;
            }

            _view.ResetScrollPosition();
            Refresh();
        }

        void ITournamentLeaderboardViewDelegate.PresentOrRefreshItemViews(RectTransform userItemViewContainer, RectTransform itemViewCollectionContainer, RectTransform boundaryRect)
        {
            // The collection is built lazily on the first Available refresh, with this controller
            // as both its delegate and its layout subscriber; later calls only refresh it.
            if (_viewControllerCollection == null)
            {
                _viewControllerCollection = new ScrollableViewControllerCollection<IScrollableViewControllerCollectionElement>(itemViewCollectionContainer, boundaryRect, this);
                _viewControllerCollection.Subscribe(this);
            }
            _viewControllerCollection.Refresh();

            if (_userRowViewController == null)
            {
                // The user row lives outside the scrolling collection, in its own container, with
                // the fixed index -1. DismissItemViews clears it, so the next Available refresh
                // presents a new one.
                _userRowViewController = new TournamentLeaderboardItemViewController(this) {Index = kUserRowIndex, ParentContainer=userItemViewContainer};
                _userRowViewController.Present();
            }
            else
            {
                _userRowViewController.Refresh();
            }
        }

        void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
        {
            // An expiring tournament closes the dialog.
            Dismiss();
        }

        public void AttachToEvents()
        {
            // Paired with DetachFromEvents, which OnViewDismiss calls.
            FacebookManager.OnLoginSuccess += HandleFacebookLoginSuccess;
            FacebookManager.OnLoginFailure += HandleFacebookLoginFailed;
            EventManager.AttachListener<TournamentExpiredEvent>(this);
        }

        public void DetachFromEvents()
        {
            FacebookManager.OnLoginSuccess -= HandleFacebookLoginSuccess;
            FacebookManager.OnLoginFailure -= HandleFacebookLoginFailed; 
            EventManager.DetachListener<TournamentExpiredEvent>(this);
        }

        public static void Present(TournamentLeaderboardViewController controller, ViewPresentation mode)
        {
            // ShowView is the callback handed to the request together with the presentation mode.
            controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
            controller._presentViewRequest.Push();
        }

        private void ShowView()
        {
            // Reuses an existing dialog registered under this name or creates one, then continues
            // in HandleViewCreated.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("LeaderboardDialog", HandleViewCreated);
        }

        private void Dismiss()
        {
            // Covers both stages: it cancels a presentation not yet shown and hides a dialog that
            // already exists.
            if (_presentViewRequest != null)
            {
                _presentViewRequest.Cancel();
            }
            if (_reusableDialog != null)
            {
                _reusableDialog.Hide();
            }
        }

        private void HandleViewCreated(ReusableDialog reusableDialog)
        {
            // Loads start before the view is configured, so the counter is already positive when
            // Refresh first runs and the view shows Loading.
            AttachToEvents();
            LoadTournamentData();
            LoadInvitableFriends();
            _view = reusableDialog.GetComponent<TournamentLeaderboardView>();
            _view.Configure(new TournamentLeaderboardViewConfig { DataSource = this, Delegate = this });
            _reusableDialog = reusableDialog;

            // Added only if missing, since a reused dialog may already carry it.
            _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();

            _reusableDialog.SubscribeToViewEvents(this);
            _reusableDialog.Show();
        }

        public void DismissItemViews()
        {
            if (_viewControllerCollection != null)
            {
                // Clearing keeps the collection for reuse; only OnViewDismiss disposes it.
                _viewControllerCollection.Clear();
            }
            if (_userRowViewController != null)
            {
                _userRowViewController.Dismiss();
                _userRowViewController = null;
            }
        }

        private void Refresh()
        {
            // The view's Refresh calls back into PresentOrRefreshItemViews or DismissItemViews,
            // depending on the container state.
            if (_view != null)
            {
                _view.Refresh();
            }
            if (_userRowViewController != null)
            {
                _userRowViewController.Refresh();
            }
        }

        private void LoadTournamentData()
        {
            // Counted as pending only when UpdateLeaderboards returns true;
            // HandleLeaderboardsUpdated balances it.
            if (TournamentLeaderboardManagerLocator.GetManager().UpdateLeaderboards(HandleLeaderboardsUpdated))
            {
                StartLoadingData();
            }
        }

        private void LoadInvitableFriends()
        {
            if (!FacebookManager.Instance.IsConnected())
            {
                return;
            }
            // When the account is not connected there is no friend request and nothing is counted.
            StartLoadingData();
            FacebookHelper.Instance.GetInvitableFriends(GetInvitableFriendsSucceeded, GetFriendsFailed, PermissionFailed, false);
        }

        private bool IsInviteIndex(int index)
        {
            if (!FacebookManager.Instance.IsConnected())
            {
                return false;
            }

            var realDataCount = FullLeaderboardData.Count;
            
            // With an empty leaderboard every position is an invite row. With fewer than ten
            // entries the single invite row sits right after the last entry; for example, it is
            // index 7 when there are 7 entries.
            if (realDataCount == 0 || realDataCount < kInviteRowFrequency && index == realDataCount)
            {
                return true;
            }

            // Otherwise each 11th position (10, 21, 32 and so on) may hold an invite row. The
            // first one always does; later ones need enough friends, so index 21, the second
            // invite row, needs at least 8 friends.
            if ((index + 1)%(kInviteRowFrequency + 1) == 0)
            {
                if (index == kInviteRowFrequency)
                {
                    return true;
                }
                
                var numberOfInviteRows = (index + 1) / (kInviteRowFrequency + 1);
                return _invitableFriendsProfiles.Count >= numberOfInviteRows * kNumberOfFriendsPerItemView;
            }
            
            return false;
        }

        private int NumberOfInviteRowsSoFar(int index)
        {
            var result = 0;
            if (FacebookManager.Instance.IsConnected())
            {
                // With an empty leaderboard every row before the index is an invite row, so the
                // count equals the index, and the user row's -1 is clamped to 0.
                if (FullLeaderboardData.Count == 0)
                {
                    //We have no data, just return standard
                    return Mathf.Max(0, index);
                }
                // Counts invite slots at 10, 21, 32 and so on, up to and including the index:
                // index 9 gives 0 and index 10 gives 1. If friends cannot fill that many rows, the
                // count drops to the number of full rows available, or to 1 when there are at most
                // four friends. For example, index 32 with 6 friends first gives 3, then 1.
                result = Mathf.FloorToInt((index + 1)/(float) (kInviteRowFrequency + 1));

                var numberOfInvitableRows = _invitableFriendsProfiles.Count / kNumberOfFriendsPerItemView;
                
                if (numberOfInvitableRows < result)
                {
                    if (_invitableFriendsProfiles.Count <= kNumberOfFriendsPerItemView)
                    {
                        //We have less than or equal to `kNumberOfFriendsPerItemView` invitable players, reduce the number of invite rows to 1
                        result = 1;
                    }
                    else
                    {
                        result = numberOfInvitableRows;
                    }
                }
            }
            return result;
        }

        private int GetRealDataIndex(int collectionIndex)
        {
            var numberOfInviteRows = NumberOfInviteRowsSoFar(collectionIndex);
            // With 20 entries and 12 friends, collection index 12 has one invite row before it and
            // maps to entry 11. The user row at -1 stays at -1, because no invite rows are counted
            // for it.
            return collectionIndex - numberOfInviteRows;
        }

        private void StartLoadingData()
        {
            _processingViewCount++;
        }

        private void DoneLoadingData()
        {
            // Clamped at zero so a completion without a matching start cannot drive the count
            // negative. Reaching zero refreshes the view once with the loaded data.
            _processingViewCount = Mathf.Max(0, _processingViewCount - 1);

            if (_processingViewCount == 0)
            {
                Refresh();
            }
        }

        private void HandleLeaderboardsUpdated()
        {
            DoneLoadingData();
        }

        private void HandleFacebookLoginSuccess()
        {
            // If the account is now connected, the friends load is counted before the login's own
            // count is released. The counter therefore never touches zero between them, and no
            // refresh runs with half-loaded data.
            LoadInvitableFriends();
            DoneLoadingData();
        }

        private void HandleFacebookLoginFailed(string messageAppStringKey, bool userCancelled)
        {
            DoneLoadingData();
        }

        private void GetInvitableFriendsSucceeded(List<FBUserProfile> profiles)
        {
            var copy = new List<FBUserProfile>(profiles);
            _invitableFriendsProfiles = copy.Select(profile => profile.ProfileImageLink);
            // Every completion path, success or failure, calls DoneLoadingData once to balance the
            // count made when its request started.
            DoneLoadingData();
        }

        private void GetFriendsFailed(string message)
        {
            DoneLoadingData();
        }

        private void PermissionFailed(string permission, string message)
        {
            DoneLoadingData();
        }
    }
}
