/*
 * Extends ITournamentManager with flash event state: event id, current and most recent bracket
 * names with their shadow colors, participation flags, and event end time and time left. It adds a
 * start overload taking a chained API observer, and reward presentation.
 */
namespace Belsavel.Game.Tournament
{
    using Belsavel.Core.API;
    using Belsavel.Game.Bingo;
    using Belsavel.UI;

    public interface IFlashTournamentManager : ITournamentManager {
        int EventId { get; }

        string BracketName { get; }

        string BracketNameInnerShadowColor { get; }

        string MostRecentBracketName { get; }

        string MostRecentBracketNameInnerShadowColor { get; }

        bool HasPlayedInEvent { get; }

        bool HasPlayedInMostRecentTournament { get; }

        bool HasPlayedInFinalBracket { get; }

        long EventEndTime { get; }

        long EventTimeLeft { get; }

        bool StartTournament(TournamentId tournamentId, int matchId, IAPIRequestObserver chainedObserver);

        void PresentRewards();
    }
}
