using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.SlotEngine;
using Belsavel.Game.PowerUps;
using Belsavel.Game.StaticData.Values;
using Belsavel.Game.Rooms;
using Photon;
using UnityEngine;
using Belsavel.Core.Analytics;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever chests have been completely opened
  /// </summary>
  public class ChestOpenedEvent
  {
    /// <summary>
    /// Argument order is roomId then count, unlike the count-first events.
    /// </summary>
    public ChestOpenedEvent( int roomId, int count )
    {
      RoomId = roomId;
      Count = count;
    }

    public int RoomId { get; set; }

    public int Count { get; set; }
  }
}
