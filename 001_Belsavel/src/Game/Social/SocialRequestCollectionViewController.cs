/*
 * Feeds a list of requestable friend profiles into a SocialCollectionView and tracks which rows
 * the player has ticked. ReloadData clears the selection and hands the collection view this object
 * as both data provider and callback subscriber. The collection view then asks for the row count
 * and layout, and calls OnSetupElement for each row it builds. Each row reports its toggle through
 * OnRowSelected, which updates SelectedIndexes before telling the owning delegate, so the delegate
 * already sees the new set. Selections are stored as list indexes, so they only make sense for the
 * list passed to the constructor.
 */
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game.Social
{
    public class SocialRequestCollectionViewController : ISocialRequestRecipientRowViewDelegate, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
    {
        const string kElementPrefabName = "ItemRequestRecipientRowView";
        /// <summary>
        /// Every row uses this one size as both its preferred and its minimum size, and the
        /// flexible width and height are zero, so rows neither stretch nor shrink.
        /// </summary>
        static readonly Belsavel.UI.Size kCellSize = new Belsavel.UI.Size(315, 80);

        private List<IFBUserProfile> _requestableFriends;
        private SocialCollectionView _collectionView;
        private ISocialCollectionViewControllerDelegate _delegate;

        public SocialRequestCollectionViewController(SocialCollectionView collectionView,List<IFBUserProfile> list, ISocialCollectionViewControllerDelegate vcDelegate)
        {
            _collectionView = collectionView;
            _requestableFriends = list;
            _delegate = vcDelegate;

            SelectedIndexes = new HashSet<int>();
        }

        #region ISocialRequestRecipientRowViewDelegate

        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through
        /// ISocialRequestRecipientRowViewDelegate. The set is updated before the delegate is
        /// called, because the delegate's handler reads the selection count. Being a HashSet,
        /// selecting or deselecting the same index twice leaves it unchanged.
        /// </summary>
        void ISocialRequestRecipientRowViewDelegate.OnRowSelected(int index, bool selected)
        {
            if (selected)
            {
                SelectedIndexes.Add(index);
            }
            else
            {
                SelectedIndexes.Remove(index);
            }

            _delegate.HandleRowSelected(index, selected);
        }
        #endregion

        public HashSet<int> SelectedIndexes { get; private set; }

        public void ReloadData()
        {
            // The set is cleared before reconfiguring because OnSetupElement reads isSelected from
            // it, so every row rebuilt by the reload starts unticked.
            SelectedIndexes.Clear();

            _collectionView.Configure(new SocialCollectionViewConfig()
            { 
                isLoadingData = false,
                dataProvider = this,
                callBackSubscriber = this,
            });
        }

        private void Dismiss()
        {
            SelectedIndexes.Clear();
        }

        #region ICollectionViewDataProvider
        public int GetElementsCount()
        {
            return _requestableFriends.Count;
        }

        public string GetElementName(int index)
        {
            return kElementPrefabName;
        }

        public string GetStandinName(int index)
        {
            return "--------------";
        }

        public global::Belsavel.UI.Size GetElementSize(int index)
        {
            return kCellSize;
        }

        public global::Belsavel.UI.Size GetElementMinSize(int index)
        {
            return kCellSize;
        }

        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }

        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }

        public void OnSetupElement(ICollectionViewElement element)
        {
            // Elements of any other type are left untouched.
            var recipientRowView = element as SocialRequestRecipientRowView;
            if (recipientRowView == null)
                return;

            // Rows are recycled, so each setup restores the tick state from SelectedIndexes by
            // index. For example, if index 3 was ticked, scrolled away and its row reused, it
            // comes back ticked. element.Index must be within the friend list.
            recipientRowView.Configure(
                new SocialRequestRecipientRowViewConfig()
                {
                    rowViewDelegate = this,
                    rowViewDataSource = new SocialRequestRecipientRowViewData(
                        _requestableFriends[element.Index].Fullname,
                        _requestableFriends[element.Index].Fbuid
                    ),
                    isSelected = SelectedIndexes.Contains(element.Index)
                }
            );
        }

        public void OnCleanupElement(ICollectionViewElement element)
        {
        }

        #endregion
    }
}
