/*
 * Listens for TournamentChangedEvent from construction until Dispose. When a new flash tournament
 * bracket arrives for a user who meets the flash room's minimum level, it queues the
 * bracket-expired dialog in the background.
 */
using System;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
  public class FlashTournamentBracketExpiredController :
    IDisposable,
    IEventListener<TournamentChangedEvent>
  {
    public FlashTournamentBracketExpiredController()
    {
      AttachToEvents();
    }

    void IEventListener<TournamentChangedEvent>.OnEventReceived(TournamentChangedEvent eventReceived)
    {
      // Only the first new id is inspected, so a non-flash first id ends handling even if later
      // ids are flash.
      var firstTournamentId = eventReceived.NewTournamentIds.GetFirst();
      if (!firstTournamentId.IsFlashTournament) {
        return;
      }

      // The minimum level comes from the room loaded by the flash group id in AppConstants, not
      // from the tournament in the event.
      int minLevel = TournamentManagerFactory.GetManager().LoadTournamentRoomByGroupId(AppConstants.Instance.FlashTournamentGroupId).MinLevel;
      var userLevel = UserInfo.Instance.Level;
      if (userLevel < minLevel) {
        // User loaded new bracket but cannot play due to level constraint. 
        return;
      }

      FlashTournamentBracketExpiredViewController.Present(new FlashTournamentBracketExpiredViewController(), ViewPresentation.Background);
    }

    public void Dispose()
    {
      DetachFromEvents();
    }

    public void AttachToEvents()
    {
      EventManager.AttachListener<TournamentChangedEvent>(this);
    }

    public void DetachFromEvents()
    {
      EventManager.DetachListener<TournamentChangedEvent>(this);
    }
  }
}
