/*
 * Fills the friend profile dialog from a data source and forwards its button presses to a
 * delegate. Configure stores the delegate, copies every stat string, the experience fraction and
 * the gift button state onto the serialized widgets, and starts an avatar download. When the
 * dialog begins showing, the show/hide helper calls OnViewShowBegin, which asks the delegate to
 * drive the achievement grid and the collection list. Configure therefore has to run before the
 * view is shown.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Social;
using UnityEngine;
using UI = UnityEngine.UI;

namespace Belsavel.Game
{
    public class FriendProfileViewConfig
    {
        public IFriendProfileViewDataSource friendProfileViewDataSource;
        public IFriendProfileViewDelegate friendProfileViewDelegate;
    }

    public class FriendProfileView : MonoBehaviour, IConfigurable<FriendProfileViewConfig>,
                                                    IViewEventSubscriber,
                                                    IViewShowBeginSubscriber
    {
        #region Fields
        [SerializeField] FontController _headerName;
        [SerializeField] FontController _userName;
        [SerializeField] FontController _cardsBingoedCount;
        [SerializeField] FontController _daubsCount;
        [SerializeField] FontController _cardsPlayedCount;
        [SerializeField] FontController _boostUsedCount;
        [SerializeField] FontController _level;
        [SerializeField] FontController _tournamentsCompleted;
        [SerializeField] FontController _highestTournamentRank;
        [SerializeField] UnityEngine.UI.Slider _experienceSlider;
        [SerializeField] UnityEngine.UI.Image _avatarImage;
        [SerializeField] string _defaultAvatarImageName;
        [SerializeField] FriendAchievementCollectionView _achievementCollectionView;
        [SerializeField] FriendCollectionListView _collectionListView;
        [SerializeField] UnityEngine.UI.Button _giftButton;
        #endregion

        #region Delegates
        /// <summary>
        /// Set only by Configure, and used by OnViewShowBegin and both button handlers, each of
        /// which dereferences it.
        /// </summary>
        IFriendProfileViewDelegate _delegate;
        #endregion

        #region MonoBehaviour
        void Awake()
        {
            // Registers with the show/hide helper so that OnViewShowBegin is called. The helper is
            // added here if the object lacks one.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }
        void OnDestroy()
        {
            // Uses GetComponent, relying on the helper that Awake attached.
            this.GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }
        #endregion

        #region IConfigurable
        public void Configure(FriendProfileViewConfig config)
        {
            _delegate = config.friendProfileViewDelegate;
            IFriendProfileViewDataSource dataSource = config.friendProfileViewDataSource;

            _headerName.text = dataSource.HeaderName;
            _userName.text = dataSource.Name;
            _cardsBingoedCount.text = dataSource.CardsBingoedCount;
            _daubsCount.text = dataSource.DaubsCount;
            _cardsPlayedCount.text = dataSource.CardsPlayedCount;
            _boostUsedCount.text = dataSource.BoostsUsedCount;
            _level.text = dataSource.Level;
            _experienceSlider.value = dataSource.ExperienceProgress;
            _giftButton.interactable = dataSource.GiftButtonEnabled;
            _tournamentsCompleted.text = dataSource.TournamentsCompleted;
            _highestTournamentRank.text = dataSource.HighestTournamentRank;

            // Starts the download coroutine for the friend's Fbuid through CoroutineHelper. The
            // coroutine targets _avatarImage and receives _defaultAvatarImageName, and Configure
            // returns without waiting for it.
            CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(dataSource.Fbuid, 
                                                                                     "large", 
                                                                                     _avatarImage, 
                                                                                     _defaultAvatarImageName,
                                                                                     true),
                                           null,
                                           false);
        }
        #endregion

        #region IViewShowBeginSubscriber
        public void OnViewShowBegin(GameObject view)
        {
            // Each call builds a fresh sub-controller that configures and reloads its child view,
            // so the grid and the list are rebuilt every time the dialog begins showing.
            _delegate.PresentAchievementCollectionViewController(_achievementCollectionView);
            _delegate.PresentCollectionListViewController(_collectionListView);
        }
        #endregion

        #region UI Actions
        // Close Button
        public void OnCloseButtonPressed()
        {
            // Both actions only forward to the delegate, which owns hiding the dialog and opening
            // the gift chooser.
            _delegate.OnCloseButtonPressed();
        }
        public void OnSendGiftButtonPressed()
        {
            _delegate.OnSendGiftButtonPressed();
        }
        #endregion
    }
}
