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
