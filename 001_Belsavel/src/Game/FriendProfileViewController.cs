/*
 * Controls the friend profile dialog for one friend's profile data. It acts as the dialog view's
 * data source and delegate, and as the collection list's data source. Present queues ShowView with
 * the presentation manager; ShowView obtains the dialog, configures the view through Refresh,
 * attaches behaviors, subscribes to view events and shows the dialog. Dismissal clears the view
 * reference and removes ShowView from the presentation manager. Gift outcomes reported by the gift
 * chooser refresh the view, and a successful send is also reported to the optional listener.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using Belsavel.Game.Social;

namespace Belsavel.Game
{
    public class FriendProfileViewController : IFriendCollectionListViewControllerDataSource,
                                               IFriendProfileViewDataSource,
                                               IFriendProfileViewDelegate,
                                               IGiftChooseViewControllerListener,
                                               IViewEventSubscriber,
                                               IViewDismissSubscriber
    {
        #region Fields
        ReusableDialog _dialog;
        FriendProfileView _friendProfileView;
        IAppFriendProfileData _profileData;
        /// <summary>
        /// Optional. Only HandleGiftSendSucceeded reads it, and it checks for null first.
        /// </summary>
        IFriendProfileViewControllerListener _listener;
        #endregion

        #region Constructors
        public FriendProfileViewController( IAppFriendProfileData profileData,
                                            IFriendProfileViewControllerListener listener)
        {
            _profileData = profileData;
            _listener = listener;
        }
        #endregion

        #region IFriendProfileViewDataSource
        /// <summary>
        /// Asks the gifting model on every read, so Refresh picks up a changed giftable state after
        /// a send.
        /// </summary>
        public bool GiftButtonEnabled { get { return FBGiftingModel.Instance.IsFacebookFriendGiftable(_profileData.Fbuid); } }
        public string Fbuid { get { return _profileData.Fbuid; } }
        public string HeaderName { get { return string.Format(AppSharedStrings.FriendProfileDialogHeader, _profileData.Name); } }
        public string Name { get { return _profileData.Name; } }
        public string Level { get { return _profileData.Level.ToString(); } }
        public float ExperienceProgress
        {
            get {
                var levelSchedule = GameContextModel<global::Belsavel.Core.LevelScheduleMessage,
                                                     global::Belsavel.Core.LevelScheduleManager>.Instance;
                // The fraction comes from the level schedule, using the friend's level and
                // experience, and feeds the view's experience slider.
                return levelSchedule.GetExperiencePercentage(_profileData.Level, _profileData.Experience); }
        }
        public string CardsBingoedCount { get { return _profileData.Bingos.ToString(); } }
        public string DaubsCount { get { return _profileData.Daubs.ToString(); } }
        public string CardsPlayedCount { get { return _profileData.CardsPlayed.ToString(); } }
        public string BoostsUsedCount { get { return _profileData.BoostsUsed.ToString(); } }
        public string TournamentsCompleted { get { return _profileData.TournamentsPlayed.ToString(); } }
        public string HighestTournamentRank
        {
            get {
                int rank = _profileData.HighestTournamentRank;
                // A rank of zero or below means no rank. For example, 0 shows the shared no-rank
                // label, while 3 shows "3".
                if (rank <= 0)
                    return AppSharedStrings.ProfileNoRankLabel;
                return rank.ToString(); }
        }
        #endregion

        #region Helper
        static public void Present(FriendProfileViewController friendProfileVC,
                                         ViewPresentation type)
        {
            // ShowView is pushed as a delegate; OnViewDismiss later removes the same method from
            // the manager.
            ViewPresentationManager.Instance.Push(friendProfileVC.ShowView, type);
        }

        void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(
                "FriendProfileDialog", (ReusableDialog dialog) =>
                {
                    // Order matters here. The view reference must be set before Refresh, and
                    // Refresh must configure the view before Show, because showing triggers
                    // OnViewShowBegin, which uses the delegate stored by Configure.
                    _dialog = dialog;
                    _friendProfileView = _dialog.GetComponent<FriendProfileView>();
                    Refresh();

                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();

                    // Subscribing lets OnViewDismiss run when the dialog is dismissed.
                    _dialog.SubscribeToViewEvents(this);
                    _dialog.Show();
                });
        }

        public void OnViewDismiss(GameObject view)
        {
            // Clears the view reference. Refresh needs this reference, so Refresh is valid only
            // between ShowView's callback and this point.
            _friendProfileView = null;
            _dialog.UnsubscribeToViewEvents(this);
            ViewPresentationManager.Instance.Remove(ShowView);
        }
        #endregion

        #region IFriendCollectionListViewControllerDataSource
        public float GetCollectibleCompletionPercentage(int roomId)
        {
            return _profileData.GetCollectibleCompletionPercentage(roomId);
        }
        public System.Collections.Generic.IList<IRoom> Rooms
        {
            // Each read looks up the rooms of the world named by the
            // FbFriendProfileCollectionCompleteWorldId constant, so the row count and the row data
            // come from the same query run again.
            get { return GameContextModel<RoomListMessage, RoomList>.Instance
                                          .GetRoomsInWorld(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FbFriendProfileCollectionCompleteWorldId); }
        }
        #endregion

        #region IFriendProfileViewDelegate
        public void PresentAchievementCollectionViewController(FriendAchievementCollectionView achievementCollectionView)
        {
            // A null id array is replaced with an empty one, so the grid's count is zero instead
            // of reading Length on null.
            var completedQuestIds = _profileData.CompletedQuestIds != null ? _profileData.CompletedQuestIds : new int[0];
            var collectionViewController = new FriendAchievementCollectionViewController(
                                                        achievementCollectionView,
                                                        completedQuestIds);
            FriendAchievementCollectionViewController.Present(collectionViewController);
        }
        public void PresentCollectionListViewController(FriendCollectionListView collectionListView)
        {
            // Passes itself as the data source, so the rows use Rooms and
            // GetCollectibleCompletionPercentage above.
            var collectionListVC = new FriendCollectionListViewController(collectionListView,
                                                                              this);
            FriendCollectionListViewController.Present(collectionListVC);
        }
        // Close Button
        public void OnCloseButtonPressed()
        {
            _dialog.Hide();
        }
        public void OnSendGiftButtonPressed()
        {
            // The chooser gets the friend's Fbuid and this object as its listener, so its outcome
            // comes back through the three handlers below.
            SocialGiftChooseViewController giftChooseVC = new SocialGiftChooseViewController( _profileData.Fbuid , this );
            SocialGiftChooseViewController.Present(giftChooseVC, ViewPresentation.Immediate);
        }
        #endregion

        #region IGiftChooseViewControllerListener
        public void HandleGiftSendSucceeded(ISocialGiftAppItem giftItem)
        {
            // For now, just go back to the profile.
            Refresh();
            
            if ( _listener != null )
            {
                _listener.HandleFriendProfileGiftSendSucceeded();
            }
        }
        /// <summary>
        /// Failure and cancel only refresh the view; the listener hears about successes alone.
        /// </summary>
        public void HandleGiftSendFailed() { Refresh(); }
        public void HandleGiftSendCanceled() { Refresh(); }
        #endregion

        #region Event Handlers
        void Refresh()
        {
            // Reconfiguring re-reads every property, so values such as GiftButtonEnabled reflect
            // the current model state.
            _friendProfileView.Configure( new FriendProfileViewConfig {
                friendProfileViewDataSource = this,
                friendProfileViewDelegate = this,
            });
        }
        #endregion
    }
}
