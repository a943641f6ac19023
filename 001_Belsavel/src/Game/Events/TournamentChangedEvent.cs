/*
 * Lists the tournaments that changed, either one or many.
 */
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Events 
{                 
  public class TournamentChangedEvent
  {
    public TournamentId[] NewTournamentIds { get; private set; }
    
    public TournamentChangedEvent(TournamentId newTournamentId)
    {
      NewTournamentIds = new TournamentId[] { newTournamentId };
    }

    public TournamentChangedEvent(TournamentId[] newTournamentIds)
    {
      // A null array becomes an empty one, so readers can iterate without checking.
      NewTournamentIds = newTournamentIds ?? new TournamentId[0];
    }
  }
}
