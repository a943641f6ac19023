/*
 * A flash tournament reward the user holds for one bracket: rank, whether the team won, the
 * tournament name with its color and title, a description, team and individual rewards for
 * display, and collection.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
    public interface IUserFlashTournamentRewardData
    {
        int BracketId { get; }

        int Rank { get; }

        bool IsWinningTeam { get; }

        string TournamentNameColor { get; }

        string TournamentName { get; }

        string TournamentNameTitle { get; }

        string RewardDescription { get; }

        List<IReward> GetTeamRewardsForDisplay();

        List<IReward> GetIndividualRewardsForDisplay();

        /// <returns>True if rewards were successfully collected</returns>
        bool CollectRewards();
    }
}
