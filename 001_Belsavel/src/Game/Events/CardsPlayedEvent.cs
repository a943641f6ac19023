using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever cards are played
  /// </summary>
  public class CardsPlayedEvent
  {
    /// <summary>
    /// Parameterless constructor leaves Count and RoomId at zero.
    /// </summary>
    public CardsPlayedEvent() {}

    public CardsPlayedEvent (int count, int roomId )
    {
      Count = count;
      RoomId = roomId;
    }
    public int Count { get; set; }
    public int RoomId { get; set; }
  }
}
