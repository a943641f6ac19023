using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.SlotEngine;
using Belsavel.Game.PowerUps;
using Belsavel.Game.StaticData.Values;
using Belsavel.Game.Rooms;
using Photon;
using UnityEngine;
using Belsavel.Core.Analytics;
using Belsavel.Events;
using Belsavel.Game.Quests;

namespace Belsavel.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a bonus tile is daubed
  /// </summary>
  public class BonusDaubByTypeEvent : ISpecialTileMatchable
  {
    /// <summary>
    /// Identifies which bonus tile kind was daubed; Count is how many in this post.
    /// </summary>
    public int SpecialTileId { get; private set; }
    public int Count { get; private set; }

    public BonusDaubByTypeEvent (int specialTileId, int count)
    {
      SpecialTileId = specialTileId;
      Count = count;
    }
  }
}
