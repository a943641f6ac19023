/*
 * Shows the player's name and profile picture in a confirmation dialog and passes the leaderboard
 * tap to its delegate. The view subscribes to its own show/hide helper for its whole lifetime so
 * that a dismissal stops any profile image download still running.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class TournamentNameConfirmView : MonoBehaviour, IConfigurable<TournamentNameConfirmViewConfig>, IViewEventSubscriber, IViewDismissSubscriber
    {
        [SerializeField]
        private FontController _nameLabel;

        [SerializeField]
        private Image _userImage;

        [SerializeField]
        private ViewShowHideHelper _showHideHelper;

        private ITournamentNameConfirmViewDelegate _delegate;
        private CoroutineHelper _loadProfileImageCoroutine;

        /// <summary>
        /// Paired with the unsubscribe in OnDestroy, so dismiss callbacks arrive only while this
        /// object exists.
        /// </summary>
        private void Awake()
        {
            _showHideHelper.Subscribe(this);
        }

        private void OnDestroy()
        {
            _showHideHelper.Unsubscribe(this);
        }

        public void Configure(TournamentNameConfirmViewConfig data)
        {
            _nameLabel.text = data.dataSource.UserName;
            // Starts the image load before the delegate is stored. A tap before Configure has
            // nothing to call.
            LoadProfileImage(data.dataSource.FbUserId);
            _delegate = data.viewDelegate;
        }

        /// <summary>
        /// Halts an in-flight download so it does not keep running after the dialog is dismissed.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (_loadProfileImageCoroutine != null)
            {
                _loadProfileImageCoroutine.Stop();
            }
        }

        public void OnVisitLeaderboardTapped()
        {
            _delegate.HandleVisitLeaderboard();
        }

        private void LoadProfileImage(string fbUserId)
        {
            // Stops any earlier download first, so configuring twice leaves only the newest
            // request running.
            if (_loadProfileImageCoroutine != null)
            {
                _loadProfileImageCoroutine.Stop();
            }

            // A null id shows the default picture. Other ids download a square image into the same
            // Image, passing the same default file name.
            if (fbUserId == null)
            {
                _userImage.AsyncLoadSprite("profile_default_picture.png", null);
                return;
            }

            var imageCoroutine = Belsavel.Social.FacebookHelper.Instance.DownloadProfileImageForFbuid(fbUserId, "square", _userImage, "profile_default_picture.png");
            _loadProfileImageCoroutine = CoroutineHelper.StartCoroutine(imageCoroutine);
        }
    }
}
