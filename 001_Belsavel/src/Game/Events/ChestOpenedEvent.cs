using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;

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
