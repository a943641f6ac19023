using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Game.Quests;

namespace Belsavel.Events
{
  /// <summary>
  /// Posted to the AppEventManager when a win pattern is gained
  /// </summary>
  public class WinPatternGainedEvent : IWinPatternIdMatchable
  {
    public int WinPatternId { get; private set; }
    public int Count { get; private set; }

    /// <summary>
    /// Count is how many times this pattern was gained in one post.
    /// </summary>
    public WinPatternGainedEvent( int id, int count )
    {
      WinPatternId = id;
      Count = count;
    }
  }
}
