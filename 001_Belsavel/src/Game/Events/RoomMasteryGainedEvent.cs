using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Game.Quests;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a user has earned master points
  /// </summary>
  public class RoomMasteryGainedEvent : IRoomIdMatchable
  {
    public int PreviousMastery  { get; private set; }
    public int MasteryGained    { get; private set; }
    public int RoomId           { get; private set; }

    /// <summary>
    /// Previous value plus gained gives the new mastery, e.g. 40 plus 5 is 45.
    /// </summary>
    public RoomMasteryGainedEvent( int previousMastery, int masteryGained, int roomId )
    {
      RoomId = roomId;
      PreviousMastery = previousMastery;
      MasteryGained = masteryGained;
    }
  }
}
