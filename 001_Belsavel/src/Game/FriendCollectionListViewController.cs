/*
 * Drives the friend profile's collection list, with one fixed-size row per room returned by the
 * data source. Present calls ShowView, which hands this object to FriendCollectionListView as data
 * provider and callback subscriber. The list's reload reads the row count and layout from here and
 * calls OnSetupElement for each row. Each row's data is built on demand from the room's display
 * name and its completion fraction, which is turned into a whole-number percentage label.
 */
using Belsavel.UI;
using Belsavel.Game.Social;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
    /// <summary>
    /// Display-ready strings for one row: the room name and the already formatted progress label.
    /// </summary>
    public class FriendCollectionListRowViewData
    {
        public string collectionName;
        public string progressPercentage;

        public FriendCollectionListRowViewData() {}
    }
    
    public class FriendCollectionListViewController : ICollectionElementDataProvider<FriendCollectionListRowViewData>,
                                                    ICollectionElementCallbackSubscriber,
                                                    ICollectionViewDataProvider
    {
        #region Fields
        FriendCollectionListView _collectionListView;
        IFriendCollectionListViewControllerDataSource _dataSource;
        #endregion
        #region Constructors
        public FriendCollectionListViewController(  FriendCollectionListView collectionListView,
                                                    IFriendCollectionListViewControllerDataSource dataSource)
        {
            _collectionListView = collectionListView;
            _dataSource = dataSource;
        }
        #endregion
        #region ICollectionViewDataProvider
        static readonly Size kCellSize = new Size(412, 90);
        /// <summary>
        /// Reads Rooms on each call, so the count follows whatever list the data source returns at
        /// that moment.
        /// </summary>
        public int GetElementsCount () { return _dataSource.Rooms.Count; }
        public string GetElementName(int index) { return "FriendProfileCollectionsRowView"; }
        public string GetStandinName(int index) { return "----------"; }
        public Size GetElementSize(int index) { return kCellSize; }
        public Size GetElementMinSize(int index) { return kCellSize; }
        public int GetElementFlexibleWidth(int index) { return 0; }
        public int GetElementFlexibleHeight(int index) { return 0; }
        #endregion

        #region Callbacks
        public FriendCollectionListRowViewData GetElementData(int index)
        {
            // The same index selects the room here and for the display name below, so it must be
            // within Rooms.
            float completedPercentage = _dataSource.GetCollectibleCompletionPercentage(_dataSource.Rooms[index].RoomId);
            // The completion value is scaled by 100 and floored. For example, 0.456 becomes 45 and
            // 0.999 becomes 99; only a full 1.0 reaches 100.
            int progressPercentage = Mathf.FloorToInt(completedPercentage * 100);
            return new FriendCollectionListRowViewData{
                collectionName = _dataSource.Rooms[index].DisplayName,
                progressPercentage= string.Format(AppSharedStrings.FriendProfileCollectionPogressPercentage, progressPercentage)
            };
        }
        public void OnSetupElement(ICollectionViewElement element)
        {
            FriendCollectionListItemView v = element as FriendCollectionListItemView;

            FriendCollectionListRowViewData elementData = GetElementData(element.Index);

            v.Configure(new FriendCollectionListItemViewConfig{
                        roomName = elementData.collectionName,
                        collectionProgressLabel = elementData.progressPercentage,
                    });
        }
        public void OnCleanupElement (ICollectionViewElement element) { }
        #endregion

        #region Helper
        static public void Present(FriendCollectionListViewController collectionListVC)
        {
            collectionListVC.ShowView();
        }
        private void ShowView()
        {
            FriendCollectionListViewConfig config = new FriendCollectionListViewConfig{                                    
                                    dataProvider = this,
                                    callBackSubscriber = this,
                                };
            _collectionListView.Configure(config);
        }
        private void Dismiss()
        {
        }
        #endregion
    }
}
