using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Game.Tournament;

namespace Belsavel.Game
{
    /// <summary>
    /// Lists active tournament rooms in display order.
    /// </summary>
    internal class TournamentRoomListProvider : IRoomListProvider
    {
        private ITournamentManager _tournamentManager;

        public TournamentRoomListProvider(ITournamentManager tournamentManager)
        {
            _tournamentManager = tournamentManager;
        }

        public IList<IRoom> GetRooms()
        {
            var sortedTournaments = _tournamentManager.GetActiveTournaments();

            // The order is: unlocked before locked, and locked ones by minimum level. Unlocked
            // ones go flash first, then by DisplayOrder. Flash status is never used for locked
            // ones.
            sortedTournaments.InsertionSort((tourneyOne, tourneyTwo) =>
            {
                // For locked tournaments, we sort by min level
                if (!tourneyOne.IsUnlocked && !tourneyTwo.IsUnlocked)
                {
                    return tourneyOne.MinLevel.CompareTo(tourneyTwo.MinLevel);
                }

                // sort based on if its unlocked
                if(tourneyOne.IsUnlocked != tourneyTwo.IsUnlocked)
                {
                    // The arguments are swapped so that true sorts first.
                    return tourneyTwo.IsUnlocked.CompareTo(tourneyOne.IsUnlocked);   
                }

                // if both unlocked or locked, flash tournaments go first
                if (tourneyOne.TournamentId.IsFlashTournament != tourneyTwo.TournamentId.IsFlashTournament)
                {
                    return tourneyTwo.TournamentId.IsFlashTournament.CompareTo(tourneyOne.TournamentId.IsFlashTournament);
                }

                // Use display order to sort if reach here
                return tourneyOne.DisplayOrder.CompareTo(tourneyTwo.DisplayOrder);
            });

            // Each tournament maps to the room with its RoomId.
            var rooms = sortedTournaments.Select(tournamentRoom => RoomList.Instance.LoadById(tournamentRoom.RoomId)).ToList();

            // The list is never empty, so a dummy room is added.
            if (rooms.Count == 0) 
            {
                // Add the dummy if there are no tournament rooms
                rooms.Add(RoomList.Instance.LoadById(AppConstants.Instance.DummyTournamentRoomId));
            }

            return rooms;
        }

        public IRoom GetDefaultRoom()
        {
            // NullRoom covers the case where GetFirst yields null.
            var room = GetRooms().GetFirst() ?? NullRoom.Instance;
            return room;
        }
    }
}
