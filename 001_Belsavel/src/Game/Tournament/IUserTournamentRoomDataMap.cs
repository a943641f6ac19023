/*
 * Per-user tournament room data by tournament id, plus the user's custom name.
 */
namespace Belsavel.Game.Tournament
{
    using Core;
    public interface IUserTournamentRoomDataMap
    {
        string CustomUserName { get; }
        IUserTournamentRoomData LoadRoomDataByTournamentId(TournamentId tournamentId);
    }
}
