using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Game.Quests;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a user has earned experience
  /// </summary>
  public class ExperienceGainedEvent : IRoomIdMatchable
  {
    public int ExperienceGained { get; private set; }
    public int RoomId { get; private set; }

    /// <summary>
    /// Experience comes first in the arguments but is stored after the room id.
    /// </summary>
    public ExperienceGainedEvent(int experienceGained, int roomId)
    {
      RoomId = roomId;
      ExperienceGained = experienceGained;
    }
  }
}
