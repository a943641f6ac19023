/*
 * Keeps a per-tournament index of the user's tournament records. HandleDataUpdated rebuilds it
 * from scratch whenever new data arrives, and LoadRoomDataByTournamentId fills it lazily for ids
 * that are not yet present. Entries wrap the same message objects held in the data's
 * activeTournamentsData list, so changes made through them stay in the stored data.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.Tournament
{
    public class UserTournamentRoomMap : GameContextModel<UserTournamentDataMessage>, IUserTournamentRoomDataMap
    {
        private Dictionary<TournamentId, IUserTournamentRoomData> _map;
        private HashSet<int> _playedTournamentGroups;

        private UserTournamentDataMessage _data;
        
        
        public UserTournamentRoomMap()
        {
            _map = new Dictionary<TournamentId, IUserTournamentRoomData>();
            _playedTournamentGroups = new HashSet<int>();
        }
        
        public UserTournamentRoomMap(UserTournamentDataMessage data) : this()
        {
            HandleDataUpdated(data);
        }
        
        public string CustomUserName
        {
            get
            {
                return _data != null ? _data.customUserName : null;
            }
        }
        
        public IUserTournamentRoomData LoadRoomDataByTournamentId(TournamentId tournamentId)
        {
            if(!_map.ContainsKey(tournamentId))
            {
                // Creates and registers a new user entry in the backing message, so first access
                // of any id adds to activeTournamentsData when that list exists.
                int tournamentGroupId = TournamentManagerFactory.GetManager().LoadTournamentDataById(tournamentId).TournamentGroupId;
                var message = new UserTournamentRoomDataMessage(tournamentId.Id, tournamentGroupId);
                if(_data != null && _data.activeTournamentsData != null)
                {
                    _data.activeTournamentsData.Add(message);
                }
                _map[tournamentId] = new UserTournamentRoomData(message);
            }

            return _map[tournamentId];
        }
        
        protected override void HandleDataUpdated(UserTournamentDataMessage data)
        {
            // _data is stored before the null check, so after a reset it is null and
            // CustomUserName returns null.
            _data = data;
            _map.Clear();
            _playedTournamentGroups.Clear();
            
            // Early exit if we don't have complete data. This happens during account reset.
            if(data == null) 
            {
                return;
            }
            else
            {
                // Played group ids are merged in only when the message has a list of them.
                _playedTournamentGroups.UnionWithIfNotNull(data.playedTournamentGroups);
            }
            
            if(data.activeTournamentsData != null)
            {
                for(int i = 0; i < data.activeTournamentsData.Count; i++)
                {
                    UserTournamentRoomDataMessage tournamentMessage = data.activeTournamentsData[i];
                    var tournamentId = new TournamentId(tournamentMessage.tournamentId);
                    // If two messages share a tournament id, the later one replaces the earlier
                    // one in the map.
                    _map[tournamentId] = new UserTournamentRoomData(tournamentMessage);
                }
            }
        }
    }
}
