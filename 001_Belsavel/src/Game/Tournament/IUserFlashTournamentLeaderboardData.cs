/*
 * One user's entry in a flash tournament bracket leaderboard, ranked through IRankedData: user,
 * event, bracket and team ids, round scores, cards played, reward state, level, name, Facebook id
 * and whether it is the player.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Tournament
{
    public interface IUserFlashTournamentLeaderboardData : IRankedData
    {
        int UserId { get; }

        int EventId { get; }

        int BracketId { get; }

        int TeamId { get; }

        int IndividualRewardScheduleId { get; }

        List<int> RoundScores { get; }

        bool HasPlayed { get; }

        int CardsPlayed { get; }

        int RewardState { get; }

        int UserLevel { get; }

        string UserName { get; }

        string FbUserId { get; }

        bool IsPlayer { get; }

        int? GetRoundScore(int round);

        /// <summary>
        /// Takes the same score array and card total that
        /// IFlashTournamentLeaderboardManager.UpdatePlayerRank receives.
        /// </summary>
        bool UpdateMatchData(int[] scores, int totalCardsPlayed);
    }
}
