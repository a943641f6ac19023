/*
 * Lists the tournaments that expired, either one or many.
 */
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Events 
{                     
  public class TournamentExpiredEvent
  {
    public TournamentId[] ExpiredTournamentIds { get; private set; }

    public TournamentExpiredEvent(TournamentId expiredTournamentId)
    {
      ExpiredTournamentIds = new TournamentId[] { expiredTournamentId };
    }

    public TournamentExpiredEvent(TournamentId[] expiredTournamentIds)
    {
      // A null array becomes an empty one, so handlers can loop over it without a null check.
      ExpiredTournamentIds = expiredTournamentIds ?? new TournamentId[0];
    }
  }
}
