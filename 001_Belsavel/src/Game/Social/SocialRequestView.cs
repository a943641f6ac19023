/*
 * Shows the body of the item request dialog: the requested item's name and image, the friend list
 * and the request button. All data and actions come from the two interfaces supplied in Configure,
 * and the view only reads the data source and forwards events. When the show/hide helper reports
 * that the view is starting to show, the delegate is asked to fill the embedded collection view.
 * Refresh re-reads whether the request button should be enabled.
 */
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;

namespace Belsavel.Game.Social
{
    public class SocialRequestViewConfig
    {
        public ISocialRequestViewDataSource dataSource;
        public ISocialRequestViewDelegate viewDelegate;
    }

    public class SocialRequestView : MonoBehaviour, IConfigurable<SocialRequestViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        [SerializeField]
        FontController _requestItemName;

        [SerializeField]
        Image _requestItemImage;

        [SerializeField]
        GameObject _listContainer;

        [SerializeField]
        SocialCollectionView _collectionView;

        [SerializeField]
        ViewShowHideHelper _viewShowHideHelper;

        [SerializeField]
        Button _requestButton;

        private ISocialRequestViewDelegate _delegate;
        private ISocialRequestViewDataSource _dataSource;

        private void Awake()
        {
            // Subscribing in Awake and unsubscribing in OnDestroy ties the subscription to the
            // object's lifetime, so OnViewShowBegin can fire on every show.
            _viewShowHideHelper.Subscribe(this);
        }

        private void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }

        public void Configure(SocialRequestViewConfig config)
        {
            _delegate = config.viewDelegate;
            _dataSource = config.dataSource;
            _requestItemName.text = _dataSource.ItemProvider.SocialRequestItemName;
            _requestItemImage.AsyncLoadSprite(_dataSource.ItemProvider.SocialRequestItemImage, null, true, true);

            // Refresh runs last because it reads the data source stored just above.
            Refresh();
        }

        public void Refresh()
        {
            _requestButton.interactable = _dataSource.ShouldEnableRequestButton;
        }

        public void OnViewShowBegin(GameObject view)
        {
            // The friend list is built on each show rather than in Configure. This calls into the
            // delegate, so Configure must have run before the view is shown.
            _delegate.PresentFriendList(_collectionView);
        }

        #region UI Callbacks

        public void OnRequestButtonPressed()
        {
            _delegate.SendItemRequestToFriends();
        }

        #endregion
    }
}
