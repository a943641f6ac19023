using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever cash is awarded at the end of a game
  /// </summary>
  public class CashPerGameEvent
  {

    /// <summary>
    /// Parameterless constructor leaves Amount and RoomId at zero.
    /// </summary>
    public CashPerGameEvent() {}

    public CashPerGameEvent (int amount, int roomId )
    {
      Amount = amount;
      RoomId = roomId;
    }
    public int Amount { get; set; }
    public int RoomId { get; set; }
  }
}
