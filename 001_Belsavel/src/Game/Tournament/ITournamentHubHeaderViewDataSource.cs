/*
 * Header view values, a name label and remaining time, and handlers for its tournament info and
 * payout info buttons.
 */
namespace Belsavel.Game.Tournament
{
    public interface ITournamentHubHeaderViewDataSource
    {
        string TournamentNameLabel { get; }

        long RemainingTournamentTime { get; }
    }

    public interface ITournamentHubHeaderViewDelegate
    {
        void HandleTournamentInfoButtonPressed();

        void HandlePayoutInfoButtonPressed();
    }
}
