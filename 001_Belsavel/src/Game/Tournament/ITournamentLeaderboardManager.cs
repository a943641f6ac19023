/*
 * Leaderboards per tournament group, current and previous, each filterable to friends: presence
 * checks, full lists and the player's own entry. UpdatePlayerRank records scores and cards played
 * for a tournament id, and GetPreviousRankForTournament reads the earlier rank. UpdateLeaderboards
 * refreshes with a callback, optionally forced.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;
    using Core;

    public interface ITournamentLeaderboardManager
    {
        bool UpdateLeaderboards(System.Action callback, bool forceRefresh = false);
        void UpdatePlayerRank(int tournamentId, int[] scores, int totalCardsPlayed);
        int GetPreviousRankForTournament(int tournamentId);
        bool HasCurrentLeaderboardForTournamentGroup(int tournamentGroupId);
        bool HasPreviousLeaderboardForTournamentGroup(int tournamentGroupId);
        IList<UserTournamentLeaderboardData> GetCurrentLeaderboardForTournamentGroup(int tournamentGroupId, bool isFriendList = false);
        IList<UserTournamentLeaderboardData> GetPreviousLeaderboardForTournamentGroup(int tournamentGroupId, bool isFriendList = false);
        UserTournamentLeaderboardData GetCurrentLeaderboardPlayerData(int tournamentGroupId, bool isFriendList);
        UserTournamentLeaderboardData GetPreviousLeaderboardPlayerData(int tournamentGroupId, bool isFriendList);
    }
}
