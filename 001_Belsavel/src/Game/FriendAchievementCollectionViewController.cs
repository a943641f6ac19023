/*
 * Supplies the achievement grid with one fixed-size cell per completed quest id and fills each
 * cell with that quest's icon name. Present calls ShowView, which configures the
 * FriendAchievementCollectionView with this object as both data provider and callback subscriber.
 * The view's reload then reads the count and layout from here and calls OnSetupElement for each
 * cell, which looks up the quest through QuestManager.
 */
using Belsavel.UI;
using Belsavel.Game.Social;
using Belsavel.Core;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game
{
    public class FriendAchievementCollectionViewController : ICollectionElementDataProvider<string>,
                                                            ICollectionElementCallbackSubscriber,
                                                            ICollectionViewDataProvider
    {
        #region Fields
        FriendAchievementCollectionView _friendAchievementCollectionView;
        /// <summary>
        /// Quest ids in display order. The element count is the array's length, so an empty array
        /// yields an empty grid.
        /// </summary>
        int[] _completedQuestIds;
        #endregion

        #region Constructors
        public FriendAchievementCollectionViewController(   FriendAchievementCollectionView collectionView,
                                                            int[] completedQuestIds)
        {
            _friendAchievementCollectionView = collectionView;
            _completedQuestIds = completedQuestIds;
        }
        #endregion

        #region ICollectionViewDataProvider
        /// <summary>
        /// Every cell is 62 by 65 with zero flexible width and height, so cells never stretch.
        /// </summary>
        static readonly Size kCellSize = new Size(62, 65);
        public int GetElementsCount() { return _completedQuestIds.Length; }
        public string GetElementName(int index) { return "FriendProfileAchievementItemView"; }
        public string GetStandinName(int index) { return "----------"; }
        public Size GetElementSize(int index) { return kCellSize; }
        public Size GetElementMinSize(int index) { return kCellSize; }
        public int GetElementFlexibleWidth(int index) { return 0; }
        public int GetElementFlexibleHeight(int index) { return 0; }
        #endregion

        #region Callbacks
        public string GetElementData(int index)
        {
            // The index comes from the cell's Index, so it must lie within _completedQuestIds. The
            // quest is loaded again on each setup, not cached.
            Quest quest = QuestManager.Instance.LoadQuestById(_completedQuestIds[index]);
            return quest.GetData().icon;
        }

        public void OnSetupElement(ICollectionViewElement element)
        {
            FriendAchievementItemView v = element as FriendAchievementItemView;

            string elementData = GetElementData(element.Index);

            v.Configure( new FriendAchievementItemViewConfig{
                                achievementImageName = elementData,
            });
        }
        public void OnCleanupElement(ICollectionViewElement element) { }
        #endregion

        #region Helper
        static public void Present(FriendAchievementCollectionViewController friendAchievementCollectionVC)
        {
            friendAchievementCollectionVC.ShowView();
        }
        private void ShowView()
        {
            _friendAchievementCollectionView.Configure(new FriendAchievementCollectionViewConfig
            {                                    
                dataProvider = this,
                callBackSubscriber = this,
            });
        }
        private void Dismiss()
        {
        }
        #endregion
    }
}
