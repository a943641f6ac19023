using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.PowerUps;
using UnityEngine;
using Belsavel.Events;
using Belsavel.Game.Quests;

namespace Belsavel.Game.Events
{
  /// <summary>
  /// Posted to the AppEventManager whenever a limited time dialog or notice is closed 
  /// </summary>
  public class AppLimitedTimeDialogClosedEvent
  {
  }

  /// <summary>
  /// Posted to the AppEventManager whenever a bingoball has been called
  /// </summary>
  public class BingoBallIndexCalledEvent : IBingoBallCalledMatchable
  {
    /// <summary>
    /// Index of the called ball, used for matching by IBingoBallCalledMatchable.
    /// </summary>
    public int BallIndex { get; private set; }

    public BingoBallIndexCalledEvent (int index)
    {
      BallIndex = index;
    }
  }

  /// <summary>
  /// Posted to the AppEventManager whenever a bingo game has begun
  /// </summary>
  public class BingoGameBeginEvent 
  {
  }

  /// <summary>
  /// Posted to the AppEventManager whenever a bingo game has ended
  /// </summary>
  public class BingoGameEndEvent
  {
  }

  /// <summary>
  /// Posted to the AppEventManager whenever a bingo has been called
  /// </summary>
  public class BingoWinCalledRankEvent : IRankMatchable
  {
    /// <summary>
    /// Finishing position of the bingo call, matched by quest rank rules.
    /// </summary>
    public int Rank { get; private set; }

    public BingoWinCalledRankEvent (int rank)
    {
      Rank = rank;
    }
  }
}
