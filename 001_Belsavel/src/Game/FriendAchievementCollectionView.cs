/*
 * Hosts the friend profile's achievement grid. Configure gives the serialized collection view a
 * data provider and an element callback subscriber, then reloads it so the cells are rebuilt from
 * the new provider.
 */
namespace Belsavel.Game
{
 #region FriendAchievementCollectionViewConfig
 public class FriendAchievementCollectionViewConfig
 {
  public Belsavel.UI.ICollectionViewDataProvider dataProvider;
  public Belsavel.UI.ICollectionElementCallbackSubscriber callBackSubscriber;
 }
 #endregion
 public class FriendAchievementCollectionView : global::UnityEngine.MonoBehaviour ,  Belsavel.Core.IConfigurable<Belsavel.Game.FriendAchievementCollectionViewConfig>
 {
  #region Fields
  [global::UnityEngine.SerializeField]
  Belsavel.UI.CollectionView _collectionView;
  #endregion
  #region UI
  public void Configure ( Belsavel.Game.FriendAchievementCollectionViewConfig config )
  {
   this._collectionView.ElementCallbackSubscriber = config.callBackSubscriber;
   this._collectionView.DataProvider = config.dataProvider;
   // The reload runs after both assignments so the rebuild sees the new provider and the new
   // subscriber.
   this._collectionView.ReloadData ( );
  }
  #endregion
 }
}
