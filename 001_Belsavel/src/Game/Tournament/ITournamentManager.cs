/*
 * Tournament service surface: loads room data by room, tournament or group id, and lists or checks
 * active and inactive rooms. It loads user room data, starts tournaments, records round results,
 * marks the grand prize and win patterns as seen, and counts and collects rewards. It also
 * presents the lobby, leaderboard, world map timer and hub views, most of them returning a
 * disposable handle.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using System.Collections.Generic;

    public interface ITournamentManager {
        string CustomUserName { get; }

        ITournamentRoomData LoadTournamentDataByRoomId(int roomId);

        ITournamentRoomData LoadTournamentDataById(TournamentId tournamentId);

        ITournamentRoomData LoadTournamentRoomByGroupId(int groupId);

        List<ITournamentRoomData> GetActiveTournaments();

        bool IsRoomIdAnActiveTournament(int roomId);

        bool IsRoomIdAnInactiveTournament(int roomId);

        IUserTournamentRoomData LoadUserTournamentDataByTournamentId(TournamentId tournamentId);

        /// <returns>True if the tournament was successfully started</returns>
        bool StartTournament(TournamentId tournamentId, int matchId);

        /// <summary>
        /// Records one round's score and cards played for a tournament;
        /// IUserTournamentRoomData.AddRoundResult takes the same pair for the user's room data.
        /// </summary>
        void AddRoundResult(TournamentId tournamentId, int score, int cardsPlayed);

        void MarkTournamentGrandPrizeAsSeen(TournamentId tournamentId);

        void MarkTournamentWinPatternsAsSeen(TournamentId tournamentId);

        int GetNumberOfTournamentRewards();

        int GetNumberOfTournamentRewardsForGroupId(int groupId);

        bool HasTournamentRewards();

        bool HasTournamentRewardsForGroupId(int groupId);

        void CollectTournamentRewards(TournamentId tournamentId);

        IDisposable PresentTournamentLobbyView(int roomId);

        void PresentTournamentLeaderboardDialog(int tournamentGroupId, Action onDismissCallback = null);
        
        IDisposable PresentTournamentWorldMapTimerView(string viewManagerName);

        IDisposable PresentTournamentHubDialog(TournamentId tournamentId, string roomName, Action playTournament, bool isHubViewAnimated);
    }
}
