using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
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
