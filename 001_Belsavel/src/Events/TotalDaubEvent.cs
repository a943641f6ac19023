using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;

namespace Belsavel.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever tiles are daubed
  /// </summary>
  public class TotalDaubEvent
  {
    /// <summary>
    /// Parameterless constructor leaves Count and RoomId at zero.
    /// </summary>
    public TotalDaubEvent() { }

    public TotalDaubEvent (int count, int roomId )
    {
      RoomId = roomId;
      Count = count;
    }
    public int Count { get; set; }
    public int RoomId { get; set; }
  }
}
