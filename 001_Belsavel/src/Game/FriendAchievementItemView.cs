/*
 * A single achievement cell. Configure starts loading the named sprite into its image, and Index
 * records which element of the collection the cell currently shows.
 */
using Belsavel.Core;
using UnityEngine;
using UI = UnityEngine.UI;

namespace Belsavel.Game
{
 public class FriendAchievementItemViewConfig
 {
  public string achievementImageName;
 }
 public class FriendAchievementItemView : global::UnityEngine.MonoBehaviour ,  Belsavel.Core.IConfigurable<Belsavel.Game.FriendAchievementItemViewConfig> ,  Belsavel.UI.ICollectionViewElement
 {
  #region Fields
  [UnityEngine.SerializeField]
  UnityEngine.UI.Image _achievementImage;
  #endregion
  #region UI
  public void Configure ( Belsavel.Game.FriendAchievementItemViewConfig config )
  {
   this._achievementImage.AsyncLoadSprite ( config.achievementImageName ,  null ,  true ,  true );
  }
  #endregion
  #region ICollectionViewElement
  /// <summary>
  /// Read by the controller's OnSetupElement to pick which quest id this cell displays.
  /// </summary>
  public int Index { get; set; }
  #endregion
 }
}
