/*
 * Displays the player's profile dialog: name, level and experience bar, play statistics, power-up
 * count, avatar and an unseen-achievements badge. Configure pulls every shown value from an
 * IProfileViewDataSource and stores the IProfileViewDelegate. The public button handlers pass each
 * tap to that delegate and do nothing themselves. Configure can be called again at any time to
 * redraw with fresh values.
 */
#region using directives

using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Belsavel.Game
{
    /// <summary>
    /// Carries both collaborators into Configure. ProfileViewController passes itself as each.
    /// </summary>
    public class ProfileViewConfig
    {
        public IProfileViewDataSource viewDataSource;
        public IProfileViewDelegate viewDelegate;
    }

    public class ProfileView : MonoBehaviour, IConfigurable<ProfileViewConfig>
    {
        #region Serialized Fields

        /// <summary>
        /// These references are assigned in the Unity inspector. Configure writes to each one
        /// without null checks, so all of them must be set.
        /// </summary>
        [Header("Profile")]
        [SerializeField]
        private FontController _userNameText;
        [SerializeField]
        private FontController _userLevelNumberText;
        [SerializeField]
        private Slider _userExperienceSlider;
        [SerializeField]
        private GameObject _editProfileButtonContainer;
        [SerializeField]
        private GameObject _facebookButtonContainer;
        [SerializeField]
        private Image _avatarImage;
        /// <summary>
        /// This image name is passed to the avatar download along with the target Image.
        /// </summary>
        [SerializeField]
        private string _defaultAvatarImageName;

        [SerializeField]
        private GameObject _unseenAchievementsCountContainer;
        [SerializeField]
        private FontController _unseenAchievementsCount;

        [Header("Stats")]
        [SerializeField]
        private FontController _cardsBingoedNumberText;
        [SerializeField]
        private FontController _userDaubsNumberText;
        [SerializeField]
        private FontController _cardsPlayedNumberText;
        [SerializeField]
        private FontController _boostsUsedNumberText;
        [SerializeField]
        private FontController _collectionCompletedText;
        [SerializeField]
        private FontController _tournamentsPlayedNumberText;
        [SerializeField]
        private FontController _highestRankNumberText;

        [SerializeField]
        [Header("Inventory")]
        private FontController _userPowerUpCountText;

        /// <summary>
        /// Set only by Configure. Every handler below dereferences it, so Configure must run before
        /// any button tap.
        /// </summary>
        private IProfileViewDelegate _delegate;
        #endregion

        #region IConfigurable implementation

        public void Configure(ProfileViewConfig config)
        {
            _delegate = config.viewDelegate;

            _userNameText.text = config.viewDataSource.UserName;
            _userLevelNumberText.text = config.viewDataSource.UserLevelString;
            _userExperienceSlider.value = config.viewDataSource.ExperienceProgress;
            _cardsBingoedNumberText.text = config.viewDataSource.CardsBingoedString;
            _userDaubsNumberText.text = config.viewDataSource.UserDaubsString;
            _cardsPlayedNumberText.text = config.viewDataSource.CardsPlayedString;
            _boostsUsedNumberText.text = config.viewDataSource.BoostsUsedString;
            _collectionCompletedText.text = config.viewDataSource.CollectionCompletedString;
            _tournamentsPlayedNumberText.text = config.viewDataSource.TournamentsPlayedString;
            _highestRankNumberText.text = config.viewDataSource.HighestTournamentRank;
            _userPowerUpCountText.text = config.viewDataSource.UserPowerUpCountString;

            // Both containers follow the same flag. The controller makes that flag true only while
            // Facebook is supported and not connected.
            _editProfileButtonContainer.SetActive(config.viewDataSource.IsFacebookLoginEnabled);
            _facebookButtonContainer.SetActive(config.viewDataSource.IsFacebookLoginEnabled);

            // The large-size avatar download runs as a coroutine through CoroutineHelper, so the
            // image may arrive after Configure returns.
            CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(config.viewDataSource.FacebookUserId, "large", _avatarImage, _defaultAvatarImageName));

            // The badge's visibility and its text come from separate data source properties.
            _unseenAchievementsCountContainer.SetActive(config.viewDataSource.ShowUnseenAchievementCount);
            _unseenAchievementsCount.text = config.viewDataSource.UnseenAchievementCount;
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Each handler forwards to the delegate method of the same purpose. The delegate decides
        /// what opens or closes.
        /// </summary>
        public void HandleCloseButtonTapped()
        {
            _delegate.HandleCloseButtonTapped();
        }

        public void OpenPowerUpStoreDialog()
        {
            _delegate.OpenPowerUpStoreDialog();
        }

        public void OpenKeysStoreDialog()
        {
            _delegate.OpenKeysStoreDialog();
        }

        public void OpenCoinsStoreDialog()
        {
            _delegate.OpenCoinsStoreDialog();
        }

        public void OpenGemsStoreDialog()
        {
            _delegate.OpenGemsStoreDialog();
        }

        public void OpenTicketsStoreDialog()
        {
            _delegate.OpenTicketsStoreDialog();
        }

        public void OnFacebookButtonTapped()
        {
            _delegate.OnFacebookButtonTapped();
        }

        public void OnEditProfileButtonTapped()
        {
            _delegate.OnEditProfileButtonTapped();
        }

        public void OnAchievementsButtonTapped()
        {
            _delegate.OnAchievementsButtonTapped();
        }

        /// <summary>
        /// Forwards to the delegate's OnCollectionsButtonTapped, whose name differs from this one
        /// by one letter.
        /// </summary>
        public void OnCollectionButtonTapped()
        {
            _delegate.OnCollectionsButtonTapped();
        }
        #endregion

    }

}
