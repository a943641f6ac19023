/*
 * Flash tournament rewards keyed by bracket id: load one or all of them, count them, and remove
 * one.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;

    public interface IUserFlashTournamentRewardMap
    {
        IUserFlashTournamentRewardData LoadRewardDataByBracketId(int bracketId);
        IList<IUserFlashTournamentRewardData> LoadRewards();
        int GetNumberOfTournamentRewards();
        void RemoveTournamentReward(IUserFlashTournamentRewardData rewardData);
    }
}
