/*
 * Contracts for the flash tournament reward view: bracket name, rank string, description, whether
 * the user's team won, team and individual reward items, and a collect action.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentRewardViewDataSource
    {
        string BracketName { get; }
        string RankString { get; }
        string RewardDescription { get; }
        bool IsWinningTeam { get; }
        IList<RewardItemViewDataSource> TeamRewards { get; }
        IList<RewardItemViewDataSource> IndividualRewards { get; }
    }

    public interface IFlashTournamentRewardViewDelegate
    {
        void CollectRewards();
    }
}
