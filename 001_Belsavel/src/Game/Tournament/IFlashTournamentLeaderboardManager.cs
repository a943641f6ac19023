/*
 * Per-bracket flash tournament leaderboard queries by team, plus the two calls that change data:
 * recording the player's match scores and cards played, and refreshing the leaderboard with a
 * completion callback.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using System.Collections.Generic;
    using Belsavel.Core.API;
    public interface IFlashTournamentLeaderboardManager
    {
        int GetUserTeamId(int bracketId);
        int GetOtherTeamId(int bracketId);
        int GetWinningTeamId(int bracketId);
        int GetTotalScoreForTeam(int bracketId, int teamId);
        IUserFlashTournamentLeaderboardData GetUserLeaderboardData(int bracketId);
        IList<IUserFlashTournamentLeaderboardData> GetLeaderboardData(int bracketId, int teamId);
        void UpdatePlayerRank(int bracketId, int[] scores, int totalCardsPlayed);
        bool UpdateLeaderboard(Action callback, bool forceRefresh = false);
    }
}
