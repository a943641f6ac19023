/*
 * Lets the friend profile view hand over its achievement and collection subviews and report close
 * and send-gift presses.
 */
namespace Belsavel.Game {
    public interface IFriendProfileViewDelegate {
        void PresentAchievementCollectionViewController(FriendAchievementCollectionView achievementCollectionView);
        void PresentCollectionListViewController(FriendCollectionListView collectionListView);
        void OnCloseButtonPressed();
        void OnSendGiftButtonPressed();
    }
}
