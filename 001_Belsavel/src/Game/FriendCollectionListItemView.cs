/*
 * A row in the friend's collection list. Configure copies a room name and a preformatted progress
 * label into two font controllers, and Index identifies the row for the controller's
 * OnSetupElement.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
 public class FriendCollectionListItemViewConfig
 {
  public string roomName;
  public string collectionProgressLabel;
 }
 public class FriendCollectionListItemView : global::UnityEngine.MonoBehaviour ,  Belsavel.Core.IConfigurable<Belsavel.Game.FriendCollectionListItemViewConfig> ,  Belsavel.UI.ICollectionViewElement
 {
  #region Fields
  [UnityEngine.SerializeField]
  Belsavel.UI.FontController _roomName;
  [UnityEngine.SerializeField]
  Belsavel.UI.FontController _collectionProgressLabel;
  #endregion
  #region UI
  public void Configure ( Belsavel.Game.FriendCollectionListItemViewConfig config )
  {
   this._roomName.text = config.roomName;
   // The label is shown as given; the percentage formatting happens in
   // FriendCollectionListViewController.
   this._collectionProgressLabel.text = config.collectionProgressLabel;
  }
  #endregion
  #region ICollectionViewElement
  public int Index { get; set; }
  #endregion
 }
}
