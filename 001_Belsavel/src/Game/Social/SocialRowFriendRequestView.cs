/*
 * Shows an incoming item request from a friend as a row with name, level, description, picture and
 * accept and ignore buttons. Configure fills the fixed labels, starts the picture download, sets
 * the buttons from the request state and subscribes to DataSourceUpdated. Each update re-runs only
 * RefreshButtons, which also rewrites the description; name and level are set once. Button taps
 * pass the row's Index to the delegate, and Dispose removes the subscription.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
    public class SocialRowFriendRequestViewConfig
    {
        public ISocialRowFriendRequestViewDataSource viewDataSource;
        public ISocialRowFriendRequestViewDelegate viewDelegate;
    }
    public class SocialRowFriendRequestView : MonoBehaviour, IConfigurable<SocialRowFriendRequestViewConfig>, IDisposable,  ICollectionViewElement
    {
        #region Inspector
        [SerializeField]
        FontController _nameLabel;

        [SerializeField] 
        FontController _levelLabel;

        [SerializeField]
        FontController _descriptionLabel;

        [SerializeField]
        Image _profileImage;

        [SerializeField]
        Sprite _defaultSpriteImage;

        [SerializeField]
        Button _ignoreButton;

        [SerializeField]
        Button _acceptButton;

        [SerializeField]
        FontController _ignoreButtonText;

        [SerializeField]
        FontController _acceptButtonText;
        #endregion

        ISocialRowFriendRequestViewDelegate _viewDelegate;
        ISocialRowFriendRequestViewDataSource _viewDataSource;

        #region ICollectionViewElement
        public int Index { get; set; }
        #endregion

        #region IConfigurable

        public void Configure(SocialRowFriendRequestViewConfig config)
        {
            _viewDelegate = config.viewDelegate;
            _viewDataSource = config.viewDataSource;

            _nameLabel.text = _viewDataSource.Name;
            _levelLabel.text = _viewDataSource.LevelInfo;

            // An empty Fbuid skips the download and leaves whatever sprite the Image already has.
            if (!string.IsNullOrEmpty(_viewDataSource.FriendFbuid))
            {
                StartCoroutine(
                    Belsavel.Social.FacebookHelper.Instance.DownloadProfileImageForFbuid(
                        _viewDataSource.FriendFbuid, "square", _profileImage
                    )
                );
            }

            RefreshButtons();
            // Dispose is the only place this handler is removed, so it must run before the row is
            // rebound or destroyed.
            AddListeners();
        }

        #endregion

        #region IDisposable
        public void Dispose()
        {
            RemoveListeners();
        }
        #endregion

        #region Data Source Binding

        void AddListeners()
        {
            _viewDataSource.DataSourceUpdated += HandleDataSourceUpdated;
        }

        void RemoveListeners()
        {
            // A row that was never configured has no source to unsubscribe from.
            if (_viewDataSource == null)
            {
                return;
            }
            _viewDataSource.DataSourceUpdated -= HandleDataSourceUpdated;
        }

        void HandleDataSourceUpdated()
        {
            RefreshButtons();
        }

        #endregion

        private void RefreshButtons()
        {
            _descriptionLabel.text = _viewDataSource.Description;            
            // Accepted is checked before ignored, so if both flags were true the row would show as
            // accepted. The controller clears the other flag whenever it sets one.
            if (_viewDataSource.IsRequestAccepted)
            {
                // Once the request is accepted both buttons are disabled and only the accept label
                // is rewritten, so the ignore label keeps its previous text.
                _acceptButton.interactable = false; 
                _acceptButtonText.text = _viewDataSource.SendButton;

                _ignoreButton.interactable = false;  
            }
            else if (_viewDataSource.IsRequestIgnored)
            {
                // Once the request is ignored both buttons are disabled and only the ignore label
                // is rewritten, so the accept label keeps its previous text.
                _ignoreButton.interactable = false; 
                _ignoreButtonText.text = _viewDataSource.IgnoreButton;

                _acceptButton.interactable = false;
            }
            else
            {
                // In the pending state both buttons are enabled and both labels are set, which
                // also replaces any label text left over from a recycled row.
                _acceptButton.interactable = true; 
                _acceptButtonText.text = _viewDataSource.SendButton;

                _ignoreButton.interactable = true; 
                _ignoreButtonText.text = _viewDataSource.IgnoreButton;  
            }
            
        }

        #region UI Callbacks
        public void OnIgnoreTapped()
        {
            _viewDelegate.IgnoreRequestTapped(Index);
        }

        public void OnSendTapped()
        {
            _viewDelegate.AcceptItemRequestTapped(Index);
        }
        #endregion
    }
}
