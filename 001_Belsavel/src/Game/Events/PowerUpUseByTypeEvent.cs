using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Game.Quests;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a power-up is used
  /// </summary>
  public class PowerUpUseByTypeEvent : IPowerUpMatchable
  {
    public int PowerUpId { get; set; }
    public int Level { get; set; }
    public int Count { get; set; }

    /// <summary>
    /// Level separates uses of the same power-up at different levels for quest matching.
    /// </summary>
    public PowerUpUseByTypeEvent (
      int powerUpId, 
      int level, 
      int count)
    {
      PowerUpId = powerUpId;
      Level = level;
      Count = count;
    }
  }
}
