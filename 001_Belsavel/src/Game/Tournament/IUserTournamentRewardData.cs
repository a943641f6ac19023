/*
 * A tournament reward the user holds for one tournament: its ids, the rank earned, rewards for
 * display, and a collect call.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;
    using Core;
    using Belsavel.Rewards;

    public interface IUserTournamentRewardData
    {
        int TournamentId { get; }
        int TournamentGroupId { get; }
        int Rank { get; }

        List<IReward> GetRewardsForDisplay();

        /// <returns>True if rewards were successfully collected</returns>
        bool CollectRewards();
    }
}
