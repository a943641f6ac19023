/*
 * Per-user progress in one tournament: whether the grand prize and win patterns were shown, the
 * current match number and match data, and calls to add a round result or start new match data.
 */
using UnityEngine;

namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;
    using Belsavel.Game.Tournament;
    using Core;
    public interface IUserTournamentRoomData
    {
        TournamentId TournamentId { get; }

        bool HasGrandPrizeShown { get; set; }
        bool HasWinPatternsShown { get; set; }

        int CurrentMatchNumber { get; set; }

        List<TournamentMatchUserData> MatchData { get; }

        void AddRoundResult(int score, int cardsPlayed);
        TournamentMatchUserData AddNewMatchData();
    }
}
