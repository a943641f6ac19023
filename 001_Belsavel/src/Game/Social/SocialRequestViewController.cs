/*
 * Drives the item request dialog from start to finish. Present queues ShowView with the view
 * presentation manager. ShowView creates the dialog, configures its SocialRequestView with this
 * object as both delegate and data source, and shows it. When the view begins showing,
 * PresentFriendList builds a SocialRequestCollectionViewController over the friend list, and its
 * selection set then decides the button state and the ids sent. On dismissal the queued
 * presentation is removed and the dialog's events are no longer followed.
 */
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Belsavel.Game.Social
{ 
    public class SocialRequestViewController : ISocialCollectionViewControllerDelegate, ISocialRequestViewDelegate, ISocialRequestViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private SocialRequestView _socialRequestView;
        private Dialog _dialog;
        private ISocialRequestItemProvider _itemProvider;
        private SocialRequestCollectionViewController _collectionViewController;
        private List<IFBUserProfile> _requestableFriendList;

        public SocialRequestViewController(ISocialRequestItemProvider itemProvider, List<IFBUserProfile> requestableFriendList)
        {
            _itemProvider = itemProvider;
            _requestableFriendList = requestableFriendList;
        }

        public ISocialRequestItemProvider ItemProvider { get { return _itemProvider; } }
        /// <summary>
        /// Before PresentFriendList runs, SelectedIndexes yields an empty set, so the button starts
        /// disabled.
        /// </summary>
        public bool ShouldEnableRequestButton
        {
            get 
            { 
                return SelectedIndexes.Count > 0;
            }
        }

        public static void Present(
            SocialRequestViewController controller,
            ViewPresentation type
        )
        {
            // The ShowView method group is pushed here, and OnViewDismiss removes ShowView later.
            // Delegates built from the same method and target compare equal, so the same entry is
            // matched.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.Create<Dialog>("ItemRequestDialog",
                (dialog) => {
                    _dialog = dialog;

                    _socialRequestView = _dialog.GetComponent<SocialRequestView>();
                    _socialRequestView.Configure(new SocialRequestViewConfig() { 
                        viewDelegate = this, 
                        dataSource = this
                    }
                    );
                    
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    // This subscription is what routes OnViewDismiss back to this controller.
                    _dialog.SubscribeToViewEvents(this);
                    _dialog.Show();
                }
            );
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewPresentationManager.Instance.Remove(ShowView);
            _dialog.UnsubscribeToViewEvents(this);
        }

        #region ISocialRequestViewDelegate
        public void PresentFriendList(SocialCollectionView collectionView)
        {
            _collectionViewController = new SocialRequestCollectionViewController(collectionView, _requestableFriendList, this);
            _collectionViewController.ReloadData();
        }

        public void SendItemRequestToFriends()
        {
            // Nothing is sent when no row is ticked, even though the button is normally disabled
            // then.
            if (SelectedIndexes.Count <= 0)
            {
                return;
            }

            // Selected indexes are kept only where ContainsIndex accepts them for the current
            // list, and each survivor is mapped to that friend's Fbuid. S8Linq is an alias for a
            // project extension class.
            var friendListToSendTo = S8Linq.Select(
                S8Linq.GetWhereEnumerable(
                    SelectedIndexes,
                    index => _requestableFriendList.ContainsIndex(index)
                ),
                index => _requestableFriendList[index].Fbuid
            ).ToArray();

            FBGiftingModel.Instance.SendRequests(
                friendListToSendTo,
                GameContextModel<AppConstantsMessage, AppConstants>.Instance.FbTimeLimitPerRequest,
                ItemProvider.SocialRequestItemId,
                null
            );

            // The dialog hides right after the send call, without waiting for any result.
            _dialog.Hide();
        }
        #endregion

        #region ISocialCollectionViewControllerDelegate
        /// <summary>
        /// Indexes that ContainsIndex rejects are ignored. Otherwise the view re-reads
        /// ShouldEnableRequestButton, which already sees the new selection because the collection
        /// controller updated its set before calling here.
        /// </summary>
        public void HandleRowSelected(int index, bool selected)
        {
            if (!_requestableFriendList.ContainsIndex(index))
            {
                return;
            }

            _socialRequestView.Refresh();
        }
        #endregion

        #region ISocialRequestViewDataSource
        private bool HasRequestableFriend(int index)
        {
            return _requestableFriendList.ContainsIndex(index);
        }

        private HashSet<int> SelectedIndexes
        {
            // With no collection controller a new empty set is returned on every read, so anything
            // added to it is lost.
            get { return (_collectionViewController == null) ? new HashSet<int>() : _collectionViewController.SelectedIndexes; }
        }

        private string GetFBUID(int index)
        {
            return _requestableFriendList[index].Fbuid;
        }
        #endregion

     
    }
}
