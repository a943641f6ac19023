/*
 * Contracts for the flash tournament almost-expired view: header, body, time left, whether the
 * user has played, both team scores and which team leads, reward items, and a play-now handler.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentAlmostExpiredViewDataSource
    {
        string Header { get; }
        string Body { get; }
        long TimeLeft { get; }
        bool HasPlayed { get; }
        bool IsTeamOneWinning { get; }
        bool IsTeamTwoWinning { get; }
        string TeamOneScore { get; }
        string TeamTwoScore { get; }

        IList<RewardItemViewDataSource> RewardItemDataSourceList { get; }
    }

    public interface IFlashTournamentAlmostExpiredViewDelegate
    {
        void HandlePlayNowPressed();
    }
}
