/*
 * Hosts the friend's collection list. Configure gives the serialized collection view its element
 * callback subscriber and data provider, then reloads so the rows are rebuilt from them.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
 #region FriendCollectionListViewConfig
 public class FriendCollectionListViewConfig
 {
  public Belsavel.UI.ICollectionViewDataProvider dataProvider;
  public Belsavel.UI.ICollectionElementCallbackSubscriber callBackSubscriber;
 }
 #endregion
 public class FriendCollectionListView : global::UnityEngine.MonoBehaviour ,  Belsavel.Core.IConfigurable<Belsavel.Game.FriendCollectionListViewConfig>
 {
  #region Fields
  [UnityEngine.SerializeField]
  Belsavel.UI.CollectionView _collectionView;
  #endregion
  #region UI
  public void Configure ( Belsavel.Game.FriendCollectionListViewConfig config )
  {
   this._collectionView.ElementCallbackSubscriber = config.callBackSubscriber;
   this._collectionView.DataProvider = config.dataProvider;
   // Runs last so the rebuild uses both newly assigned objects.
   this._collectionView.ReloadData ( );
  }
  #endregion
 }
}
