/*
 * Presents the profile dialog and supplies everything it shows and does. This controller acts as
 * the dialog's data source and delegate, and as the delegate of the collectibles view it opens.
 * Present queues ShowView with the presentation manager. ShowView loads or reuses ProfileDialog,
 * subscribes to Facebook login and logout results and to quest completion, then configures and
 * shows the ProfileView. Those events call Refresh, which reconfigures the view from the current
 * game context values. Dismiss hides the dialog, and OnViewDismiss undoes every subscription made
 * in ShowView.
 */
#region using directives

using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.PowerUps;

using Belsavel.Social;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using Belsavel.Quests;
using Belsavel.Game.Collectibles;

#endregion

namespace Belsavel.Game
{
    public class ProfileViewController : ICollectiblesViewControllerDelegate, IProfileViewDataSource, IProfileViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        #region Private Properties

        /// <summary>
        /// Starts as an empty request so that Dismiss can cancel it even before ShowView has run.
        /// </summary>
        private ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
        /// <summary>
        /// Stays null until the load callback runs. Dismiss checks it for null, but Refresh does
        /// not, so Refresh must only run after the view is loaded.
        /// </summary>
        private ProfileView _profileView;

        #endregion

        #region Present

        /// <summary>
        /// Queues ShowView rather than showing the dialog at once. OnViewDismiss later removes the
        /// same method from the manager.
        /// </summary>
        public static void Present(ProfileViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("ProfileDialog",
                reusableDialog =>
            {
                // Subscriptions happen inside the load callback, on every load. They are matched
                // one for one by the removals in OnViewDismiss. Without a matching removal, the
                // static event would keep calling Refresh on this controller after the dialog is
                // gone.
                FacebookManager.OnLoginSuccess += FBLoggedIn;
                FacebookManager.OnLoginFailure += FBLoginFailed;
                FacebookManager.OnLogoutSuccess += FBLoggedOut;
                FacebookManager.OnLogoutFailure += FBLogoutFailed;
                QuestUIManager.OnQuestNewlyCompleted += HandleCompleteQuestUpdate;

                // The view must be assigned before Refresh, which configures it.
                _profileView = reusableDialog.GetComponent<ProfileView>();
                Refresh();

                reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                // Registers this controller as the dialog's view event subscriber; OnViewDismiss
                // reverses this.
                reusableDialog.SubscribeToViewEvents(this);

                reusableDialog.Show();
            });
        }

        private void Refresh()
        {
            // Passes this controller as both data source and delegate, so every value is reread
            // from the game context on each call.
            _profileView.Configure(new ProfileViewConfig {
                viewDataSource = this,
                viewDelegate = this
            });
        }


        /// <summary>
        /// Cancels any load still in progress, then hides the dialog if it was loaded.
        /// </summary>
        public void Dismiss()
        {
            _viewLoadRequest.Cancel();

            if(_profileView != null)
            {
                _profileView.GetComponent<ReusableDialog>().Hide();
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            FacebookManager.OnLoginSuccess -= FBLoggedIn;
            FacebookManager.OnLoginFailure -= FBLoginFailed;
            FacebookManager.OnLogoutSuccess -= FBLoggedOut;
            FacebookManager.OnLogoutFailure -= FBLogoutFailed;
            QuestUIManager.OnQuestNewlyCompleted -= HandleCompleteQuestUpdate;

            ViewPresentationManager.Instance.Remove(ShowView);
            view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
        }

        #endregion

        #region IProfileViewDataSource Implementation

        /// <summary>
        /// Shows the Facebook full name when connected, otherwise the shared default name.
        /// </summary>
        public string UserName
        {
            get
            {
                if (FacebookManager.Instance.IsConnected())
                {
                    return FacebookManager.Instance.GetMyProfile().Fullname;
                }
                else
                {
                    return AppSharedStrings.DefaultUserName;
                }
            }
        }

        public string UserLevelString
        {
            get
            {
                return GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level.ToString();
            }
        }

        /// <summary>
        /// Gives the level schedule the user's current level and experience. The returned
        /// percentage becomes the slider value.
        /// </summary>
        public float ExperienceProgress
        {
            get
            {
                return GameContextModel<LevelScheduleMessage, LevelScheduleManager>.Instance.GetExperiencePercentage(GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level, GameContextModel<IUserInfoMessage, UserInfo>.Instance.Experience);
            }
        }

        public string CardsBingoedString
        {
            get
            {
                return GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.CardsBingoed.ToString();
            }
        }

        public string UserDaubsString
        {
            get
            {
                return GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.UserDaubs.ToString();
            }
        }

        public string CardsPlayedString
        {
            get
            {
                return GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.CardsPlayed.ToString();
            }
        }

        public string BoostsUsedString
        {
            get
            {
                return GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.BoostsUsed.ToString();
            }
        }
        public string UserPowerUpCountString
        {
            get
            {
                return PowerUpManager.Instance.GetTotalUserPowerUpAmount().ToString();
            }
        }

        /// <summary>
        /// True only while Facebook is supported and not yet connected. After a login, Refresh
        /// therefore hides both the Facebook and edit profile buttons.
        /// </summary>
        public bool IsFacebookLoginEnabled
        {
            get
            {
                bool isEnabled = GameContextModel<AppConstantsMessage, AppConstants >.Instance.IsFacebookSupported && !FacebookManager.Instance.IsConnected();

                return isEnabled;
            }
        }

        public string FacebookUserId
        {
            get
            {
                return FacebookManager.Instance.GetMyUserId();
            }
        }

        public bool ShowUnseenAchievementCount
        {
            get
            {
                // The badge shows when there are one or more newly completed quests.
                // UnseenAchievementCount shows the size of the same list.
                return QuestUIManager.Instance.NewlyCompletedQuests.Count > 0;
            }
        }

        public string UnseenAchievementCount
        {
            get
            {
                return QuestUIManager.Instance.NewlyCompletedQuests.Count.ToString();
            }
        }

        /// <summary>
        /// Counts the completed and completable collections over the rooms that have collectibles.
        /// Both numbers go into the COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS app string; 2 of 5
        /// complete passes 2 and 5.
        /// </summary>
        public string CollectionCompletedString
        {
            get
            {
                var collectionRooms = GetRoomsWithCollectibles();
                int numCompletedCollections = CollectibleManagerFactory.GetManager().GetNumCompletedCollections(collectionRooms);
                int collectableRoomCount = CollectibleManagerFactory.GetManager().GetNumberCompletableCollections(collectionRooms);

                return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey(
                    "COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS",
                    numCompletedCollections,
                    collectableRoomCount
                );
            }
        }

        public string TournamentsPlayedString
        {
            get
            {
                return GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.TournamentsPlayedCount.ToString();
            }
        }

        /// <summary>
        /// A rank of 0 or below shows the no-rank label; a rank of 3 shows as 3.
        /// </summary>
        public string HighestTournamentRank
        {
            get
            {
                int rank = GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.HighestTournamentRank;

                if (rank > 0)
                    return rank.ToString();
                else
                    return AppSharedStrings.ProfileNoRankLabel;
            }
        }

        #endregion

        #region IProfileDelegate Implementation

        public void HandleCloseButtonTapped()
        {
            Dismiss();
        }

        public void OpenPowerUpStoreDialog()
        {
            PowerUpStoreViewController.Present(new PowerUpStoreViewController());
        }

        public void OpenKeysStoreDialog()
        {
            KeysStoreViewController.Present(new KeysStoreViewController(), ViewPresentation.Immediate);
        }

        /// <summary>
        /// Coins, gems and tickets all open a reused or new currency store controller, for the
        /// cash, favor or tickets currency id respectively.
        /// </summary>
        public void OpenCoinsStoreDialog()
        {
            CurrencyStoreViewController controller = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId);
            CurrencyStoreViewController.Present(controller, ViewPresentation.Immediate);
        }

        public void OpenGemsStoreDialog()
        {
            CurrencyStoreViewController controller = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId);
            CurrencyStoreViewController.Present(controller, ViewPresentation.Immediate);
        }

        public void OpenTicketsStoreDialog()
        {
            CurrencyStoreViewController controller = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId);
            CurrencyStoreViewController.Present(controller, ViewPresentation.Immediate);
        }

        public void OnFacebookButtonTapped()
        {
            FacebookManager.Instance.Login();
        }

        /// <summary>
        /// Shows a confirmation message first, and only its confirm action starts the Facebook
        /// login. The Facebook button, by contrast, logs in directly.
        /// </summary>
        public void OnEditProfileButtonTapped()
        {
            System.Action onConfirm = () => {
                FacebookManager.Instance.Login();
            };

            MessageViewController controller = new MessageViewController(
                AppSharedStrings.GeneralFacebookConnectText,
                AppSharedStrings.FbProfileConnectMessage,
                "FacebookMessageDialog",
                null,
                null,
                onConfirm
            );

            MessageViewController.Present(controller, ViewPresentation.Immediate);
        }

        public void OnAchievementsButtonTapped()
        {
            QuestViewController.Present(new QuestViewController(), ViewPresentation.Immediate);
        }

        /// <summary>
        /// Opens the collectibles view on the first room that has collectibles, with this
        /// controller as its delegate.
        /// </summary>
        public void OnCollectionsButtonTapped()
        {
            var collectionRooms = GetRoomsWithCollectibles();
            IRoom firstRoom = collectionRooms.GetFirst();

            CollectiblesViewController controller = new CollectiblesViewController(firstRoom,this);
            CollectiblesViewController.Present(controller);
        }

        /// <summary>
        /// Called through ICollectiblesViewControllerDelegate; it closes the profile dialog.
        /// </summary>
        public void OnPlayThemePressed()
        {
            Dismiss();
        }

        #endregion

        #region Facebook Event Handlers
        /// <summary>
        /// Every login or logout result, success or failure, redraws the view. The arguments are
        /// not used.
        /// </summary>
        private void FBLoggedIn()
        {
            Refresh();
        }

        private void FBLoginFailed(string messageAppStringKey, bool userCancelled)
        {
            Refresh();
        }

        private void FBLoggedOut()
        {
            Refresh();
        }

        private void FBLogoutFailed(string messageAppStringKey)
        {
            Refresh();
        }

        /// <summary>
        /// A newly completed quest changes the unseen-achievements badge, so the view is redrawn.
        /// </summary>
        private void HandleCompleteQuestUpdate(IQuest quest)
        {
            Refresh();
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Both the collection progress string and the collections button use this, so they share
        /// the same room list.
        /// </summary>
        private System.Collections.Generic.IList<IRoom> GetRoomsWithCollectibles()
        {
            return GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsWithCollectibles();
        }

        #endregion
    }

}
