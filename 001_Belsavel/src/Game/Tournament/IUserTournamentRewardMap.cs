/*
 * Tournament rewards the user holds, by tournament id or group id: load one or a group's list,
 * count per group or overall, and remove one.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;
    using Core;

    public interface IUserTournamentRewardMap
    {
        IUserTournamentRewardData LoadRewardDataByTournamentId(int tournamentId);
        IList<IUserTournamentRewardData> LoadRewardsForGroupId(int tournamentGroupId);
        int GetNumberOfTournamentRewardsForGroupId(int tournamentGroupId);
        int GetNumberOfTournamentRewards();
        void RemoveTournamentReward(IUserTournamentRewardData rewardData);
    }
}
