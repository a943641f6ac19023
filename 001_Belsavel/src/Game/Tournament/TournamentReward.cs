/*
 * Contracts for the tournament reward view: a rank string and reward items from the data source,
 * collection from the delegate, both carried in the config struct.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;

    public interface ITournamentRewardViewDataSource
    {
        string RankString { get; }

        IList<RewardItemViewDataSource> TournamentRewards { get; }
    }

    public interface ITournamentRewardViewDelegate
    {
        void CollectRewards();
    }

    public struct TournamentRewardConfig
    {
        public ITournamentRewardViewDataSource viewDataSource;
        public ITournamentRewardViewDelegate viewDelegate;
    }
}
