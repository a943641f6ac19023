/*
 * Disposable lookup of tournament rooms by room id, tournament id or group id, plus the list of
 * active ones.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    using UnityEngine;

    public interface ITournamentRoomDataMap : IDisposable
    {
        ITournamentRoomData LoadTournamentRoomByRoomId(int roomId);

        ITournamentRoomData LoadTournamentRoomByTournamentId(TournamentId tournamentId);

        ITournamentRoomData LoadTournamentRoomByGroupId(int groupId);

        List<ITournamentRoomData> GetActiveTournaments();
    }
}
