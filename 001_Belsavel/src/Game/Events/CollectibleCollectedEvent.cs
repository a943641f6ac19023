/*
 * Carries the room, the collectible kind and how many were earned when collectibles are collected.
 */
using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Game.Quests;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever collectible items are collected
  /// </summary>
  public struct CollectibleCollectedEvent : IRoomIdMatchable
  {
    public int CollectibleId { get; private set; }
    public int NumCollectiblesEarned { get; private set; }
    public int RoomId { get; private set; }

    /// <summary>
    /// Calling this() zero-initialises the struct so its auto-property setters may be used in the
    /// constructor.
    /// </summary>
    public CollectibleCollectedEvent(int roomId, int collectibleId, int numCollectiblesEarned) : this()
    {
      RoomId = roomId;
      CollectibleId = collectibleId;
      NumCollectiblesEarned = numCollectiblesEarned;
    }
  }
}
