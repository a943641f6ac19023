using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a bingo has occurred
  /// </summary>
  public class TotalBingoEvent
  {
    /// <summary>
    /// Parameterless constructor leaves Count and RoomId at zero.
    /// </summary>
    public TotalBingoEvent() { }

    public TotalBingoEvent (int count, int roomId )
    {
      RoomId = roomId;
      Count = count;
    }
    public int Count { get; set; }
    public int RoomId { get; set; }
  }
}
