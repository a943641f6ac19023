/*
 * Fills a fixed, inspector-assigned array of profile slots from a config. Each slot's array
 * position is passed as the index to the config's data source and delegate. Any slot field left
 * unassigned is skipped.
 */
using Belsavel.Core;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
  /// <summary>
  /// Serializable so the slot fields can be assigned per array element in the Unity inspector.
  /// </summary>
  [Serializable]
  public class PlayerProfile
  {
    public GameObject badgeContainer;
    public Image avatarImage;
    public FontController badgeLabel;
    public FontController name;
  }

  public class PlayerProfilesView : MonoBehaviour, IConfigurable<PlayerProfilesViewConfig>
  {
    [SerializeField]
    private PlayerProfile[] _playerProfiles;

    public void Configure(PlayerProfilesViewConfig config)
    {
      for (int i = 0; i < _playerProfiles.Length; i++) 
      {
        PlayerProfile playerProfile = _playerProfiles[i];
        if (playerProfile.badgeContainer != null) 
        {
          // Each index from 0 to the slot count minus 1 is queried, so the data source must answer
          // for every slot.
          playerProfile.badgeContainer.SetActive(config.DataSource.ShouldShowBadge(i));
        }
        if (playerProfile.avatarImage != null) 
        {
          config.Delegate.ConfigureAvatarImage(playerProfile.avatarImage, i);
        }
        if (playerProfile.badgeLabel != null) 
        {
          playerProfile.badgeLabel.text = config.DataSource.GetBadgeText(i);
        }
        if (playerProfile.name != null) 
        {
          playerProfile.name.text = config.DataSource.GetName(i);
        }
      }
    }
  }
}
