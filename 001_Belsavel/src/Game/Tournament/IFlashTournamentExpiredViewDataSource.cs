/*
 * Contracts for the flash tournament expired view: header, body, whether the user played in the
 * event, the reward items, and a play-now handler.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentExpiredViewDataSource
    {
        string Header { get; }
        string Body { get; }
        bool HasUserPlayedInEvent { get; }

        IList<RewardItemViewDataSource> RewardItemDataSourceList { get; }
    }

    public interface IFlashTournamentExpiredViewDelegate
    {
        void HandlePlayNowPressed();
    }
}
