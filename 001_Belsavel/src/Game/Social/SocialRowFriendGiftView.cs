/*
 * Displays one received gift as a collection row with a description, a button label, the gift
 * image and the accept button. Configure stores the data source and delegate, loads the image,
 * fills the labels through Refresh, and subscribes to DataSourceUpdated so later changes, such as
 * the gift being accepted, redraw the row. Dispose removes that subscription. Tapping accept
 * passes the row's Index to the delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
    public class SocialRowFriendGiftViewConfig
    {
        public ISocialRowFriendGiftViewDataSource viewDataSource;
        public ISocialRowFriendGiftViewDelegate viewDelegate;
    }
    public class SocialRowFriendGiftView : MonoBehaviour, IConfigurable<SocialRowFriendGiftViewConfig>, IDisposable,  ICollectionViewElement
    {
        #region Inspector
        [SerializeField]
        FontController _descriptionLabel;

        [SerializeField]
        FontController _acceptGiftButtonLabel;

        [SerializeField]
        Image _giftItemImage;

        [SerializeField]
        Button _acceptGiftButton;

        #endregion

        ISocialRowFriendGiftViewDelegate _viewDelegate;
        ISocialRowFriendGiftViewDataSource _viewDataSource;

        #region ICollectionViewElement

        public int Index { get; set; }

        #endregion

        #region IConfigurable

        public void Configure(SocialRowFriendGiftViewConfig config)
        {
            _viewDelegate = config.viewDelegate;
            _viewDataSource = config.viewDataSource;

            _giftItemImage.AsyncLoadSprite(_viewDataSource.GiftImage, null, true, true);
            Refresh();
            // Dispose is the only place this handler is removed, so it must run before the row is
            // bound to another data source or destroyed.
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
            // Calling Dispose on a row that was never configured returns here instead of
            // dereferencing null.
            if (_viewDataSource == null)
            {
                return;
            }
            _viewDataSource.DataSourceUpdated -= HandleDataSourceUpdated;
        }

        void HandleDataSourceUpdated()
        {
            Refresh();
        }

        #endregion

        #region UI Callbacks
        public void OnGiftAccepted()
        {
            _viewDelegate.GiftAcceptTappedOnIndex(Index);
        }

        #endregion

        /// <summary>
        /// All three UI values are re-read from the data source, so the row always shows the
        /// controller's current state.
        /// </summary>
        private void Refresh()
        {
            _descriptionLabel.text = _viewDataSource.GiftDescription;
            _acceptGiftButtonLabel.text = _viewDataSource.GiftButtonDescription;
            _acceptGiftButton.interactable = _viewDataSource.GiftButtonEnabled;   
        }
    }
}
