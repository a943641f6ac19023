using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.LorreNo;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game.Events;

namespace Belsavel.Game.Tournament
{
    /// <summary>
    /// Indexes tournament rooms by tournament id, room id and group id, and caches which are active
    /// until the earliest upcoming start or end time, when the maps are rebuilt.
    /// </summary>
    public class TournamentRoomDataMap : GameContextModel<TournamentDataMessage>, IDisposable, ITournamentRoomDataMap
    {
        /// <summary>
        /// Holds the before/after active sets from a data update until the game context update
        /// fires, so events go out after all models have their new data.
        /// </summary>
        private class UpdatedTournamentData
        {
            private TournamentId[] _currentActiveTournaments;
            private TournamentId[] _previousActiveTournaments;
            
            public long currentTime;
            
            public UpdatedTournamentData() { }
            
            public TournamentId[] PreviousActiveTournamentIds
            {
                get
                {
                    if(_previousActiveTournaments == null)
                    {
                        _previousActiveTournaments = new TournamentId[0];
                    }

                    return _previousActiveTournaments;
                }
                set
                {
                    _previousActiveTournaments = value;
                }
            }

            public TournamentId[] CurrentActiveTournamentIds
            {
                get
                {
                    if(_currentActiveTournaments == null)
                    {
                        _currentActiveTournaments = new TournamentId[0];
                    }

                    return _currentActiveTournaments;
                }
                set
                {
                    _currentActiveTournaments = value;
                }
            }
        }

        private long _cacheExpirationTime;
        
        private Func<IEnumerator, ICoroutineHelper> _coroutineProvider;
        private ICoroutineHelper _refreshActiveTournamentCoroutine;

        private UpdatedTournamentData _updatedTournamentData;

        private Dictionary<int, TournamentId> _roomIdToTournamentIdMap = new Dictionary<int, TournamentId>();
        private Dictionary<TournamentId, ITournamentRoomData> _tournamentRoomMap = new Dictionary<TournamentId, ITournamentRoomData>();
        private Dictionary<int, TournamentId> _activeTournamentMap = new Dictionary<int, TournamentId>();

        private List<ITournamentRoomData> _activeTournamentList = new List<ITournamentRoomData>();

        public TournamentRoomDataMap()
        {
            GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
            // Default provider runs the refresh timer on the shared coroutine helper; the
            // overloads below replace it.
            _coroutineProvider = ProvideCoroutine;
        }

        public TournamentRoomDataMap(Func<IEnumerator, ICoroutineHelper> coroutineProvider) : this()
        {
            _coroutineProvider = coroutineProvider;
        }

        /// <summary>
        /// Loads data right away, but change events and the timer wait for the next game context
        /// update.
        /// </summary>
        public TournamentRoomDataMap(TournamentDataMessage dataMessage, Func<IEnumerator, ICoroutineHelper> coroutineProvider) : this(coroutineProvider)
        {
            HandleDataUpdated(dataMessage);
        }

        static readonly WaitForSeconds kRefreshWait = new WaitForSeconds(1.0f);

        protected override void HandleOnDispose()
        {
            base.HandleOnDispose();

            GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
            
            if(_refreshActiveTournamentCoroutine != null)
            {
                _refreshActiveTournamentCoroutine.Stop();
                _refreshActiveTournamentCoroutine = null;
            }
        }
        
        #region API
        
        public ITournamentRoomData LoadTournamentRoomByRoomId(int roomId)
        {
            RefreshActiveTournamentsIfNecessary();
            
            // An unknown room id yields the default TournamentId, which then falls through to
            // NullTournamentRoom.
            TournamentId tournamentId = _roomIdToTournamentIdMap.GetValueOrDefault(roomId);
            return LoadTournamentRoomByTournamentId(tournamentId);
        }

        public ITournamentRoomData LoadTournamentRoomByTournamentId(TournamentId tournamentId)
        {
            return _tournamentRoomMap.GetValueOrDefault(tournamentId, NullTournamentRoom.Instance);
        }

        public ITournamentRoomData LoadTournamentRoomByGroupId(int groupId)
        {
            RefreshActiveTournamentsIfNecessary();
            
            TournamentId tournamentId = _activeTournamentMap.GetValueOrDefault(groupId);
            return LoadTournamentRoomByTournamentId(tournamentId);
        }

        /// <summary>
        /// Returns the live internal list; it is cleared and refilled on every refresh, so callers
        /// should not hold or modify it.
        /// </summary>
        public List<ITournamentRoomData> GetActiveTournaments()
        {
            RefreshActiveTournamentsIfNecessary();
            return _activeTournamentList;
        }
        
        #endregion
        
        #region Data and Cache handlers
        protected override void HandleDataUpdated(TournamentDataMessage data)
        {
            _updatedTournamentData = new UpdatedTournamentData();
            // Captured before the maps are cleared so the later change event can compare old and
            // new active sets.
            _updatedTournamentData.PreviousActiveTournamentIds = _activeTournamentMap.Values.ToArray();
            
            // clear all lists which will be updated here
            _tournamentRoomMap.Clear();

            // long.MaxValue means "never refresh" until a room lowers it; on empty or partial data
            // it stays that way.
            _cacheExpirationTime = long.MaxValue;
            _roomIdToTournamentIdMap.Clear();
            _activeTournamentMap.Clear();
            _activeTournamentList.Clear();
            
            // Exit immediately if the data is being cleared out during a reset or if we receive incomplete data
            if(data == null || data.tournamentGroupData == null || data.tournamentRoomData == null)
            {
                return;
            }
            
            long now = TimeUtils.Now;
            var tournamentGroupDataLookup = CreateGroupDataLookupMap(data.tournamentGroupData);

            for(int i = 0; i < data.tournamentRoomData.Length; i++)
            {
                TournamentRoomDataMessage roomMessage = data.tournamentRoomData[i];

                // Rooms whose group is missing are dropped, so they are unreachable by any lookup.
                if(!tournamentGroupDataLookup.ContainsKey(roomMessage.tournamentGroupId))
                {
                    // Malformed data from the server? Silently skip junk.
                    continue;
                }

                // Populate the room map
                var room = new TournamentRoomData(roomMessage, tournamentGroupDataLookup[roomMessage.tournamentGroupId]);
                var roomId = new TournamentId(roomMessage.tournamentId);
                _tournamentRoomMap[roomId] = room;

                // Store the room data into the relevant lookup maps
                UpdateTournamentLookupMaps(room, now);
            }

            _updatedTournamentData.CurrentActiveTournamentIds = _activeTournamentMap.Values.ToArray();
            _updatedTournamentData.currentTime = now;
        }

        private void HandleGameContextUpdated(Dictionary<string, object> updatedKeysAndObjects)
        {
            // Consumed once so repeated context updates do not rebroadcast the same change.
            if(_updatedTournamentData != null)
            {
                FireTournamentChanged(_updatedTournamentData.PreviousActiveTournamentIds, _updatedTournamentData.CurrentActiveTournamentIds);
                StartRefreshActiveTournamentCoroutine(_updatedTournamentData.currentTime);
                _updatedTournamentData = null;
            }
        }
        #endregion

        #region helpers

        private Dictionary<int, TournamentGroupDataMessage> CreateGroupDataLookupMap(TournamentGroupDataMessage[] tournamentGroupData)
        {
            Dictionary<int, TournamentGroupDataMessage> lookupMap = new Dictionary<int, TournamentGroupDataMessage>();
            
            if(tournamentGroupData == null)
            {
                return lookupMap;
            }
            
            for(int i = 0; i < tournamentGroupData.Length; i++)
            {
                TournamentGroupDataMessage groupData = tournamentGroupData[i];
                // A repeated group id keeps the last entry.
                lookupMap[groupData.tournamentGroupId] = groupData;
            }
            
            return lookupMap;
        }
        
        private void UpdateTournamentLookupMaps(ITournamentRoomData tournamentRoom, long time)
        {
            // Active rooms always overwrite the room-id entry; inactive rooms only fill it when no
            // entry exists yet, so an active room wins regardless of message order.
            if(tournamentRoom.IsActive(time))
            {
                // The current operating assumption is that only one group's tournament per client should be active at a time
                _activeTournamentMap[tournamentRoom.TournamentGroupId] = tournamentRoom.TournamentId;
                _roomIdToTournamentIdMap[tournamentRoom.RoomId] = tournamentRoom.TournamentId;
                _activeTournamentList.Add(tournamentRoom);
            }
            else if(!_roomIdToTournamentIdMap.ContainsKey(tournamentRoom.RoomId))
            {
                // If this room belongs to an older tournament, just set the roomId to the most recent. If necessary, we can pull it down.
                _roomIdToTournamentIdMap[tournamentRoom.RoomId] = tournamentRoom.TournamentId;
            }
            
            UpdateCacheExpirationTime(tournamentRoom, time);
        }
        
        /// <summary>
        /// Lowers the cache expiry to the room's next boundary: end time if active, start time if
        /// upcoming. E.g. active room ending at 900 and upcoming room starting at 700 give 700.
        /// </summary>
        private void UpdateCacheExpirationTime(ITournamentRoomData tournamentRoom, long time)
        {
            // If this room is expired, we don't need to check it's timestamps (nor would expecting an update from the server allow us to get to the next timestamp correctly)
            if(tournamentRoom.IsExpired(time))
            {
                return;
            }
            
            // Get the next time we expect a relevant time, either the end time of an active tournament or the beginning of an upcoming tournament, and store it
            long timeToEvaluate = tournamentRoom.EndTime;
            if(!tournamentRoom.IsActive(time))
            {
                timeToEvaluate = tournamentRoom.StartTime;
            }
            
            // Store that time if it is before the currently stored cache expiration time
            if(timeToEvaluate < _cacheExpirationTime)
            {
                _cacheExpirationTime = timeToEvaluate;
            }
        }

        private void RefreshActiveTournamentsIfNecessary()
        {
            long time = TimeUtils.Now;
            // Cheap path on every API call; only past the earliest boundary are the maps rebuilt.
            if(time < _cacheExpirationTime)
            {
                return;
            }

            var previousActiveTournaments = _activeTournamentMap.Values.ToArray();

            // Reset out lookup maps, since we no longer know that they are still valid
            _roomIdToTournamentIdMap.Clear();
            _activeTournamentMap.Clear();
            _activeTournamentList.Clear();
            _cacheExpirationTime = long.MaxValue;

            // using updated time, re-evaluate all rooms with a check to see if they have moved onto new timestamps
            long now = TimeUtils.Now;
            foreach(var room in _tournamentRoomMap.Values)
            {
                // Recalculate the relevant lookup maps and cache duration
                UpdateTournamentLookupMaps(room, now);
            }

            var currentActiveTournaments = _activeTournamentMap.Values.ToArray();
            
            // fire events for updated rooms which are relevant
            FireTournamentChanged(previousActiveTournaments, currentActiveTournaments);
            
            // start a timer to periodically notify when tournaments update
            StartRefreshActiveTournamentCoroutine(now);
        }

        private void FireTournamentChanged(TournamentId[] previousActiveTournaments, TournamentId[] currentActiveTournaments)
        {
            // Equal length with no new ids means the same set, assuming ids are not repeated
            // within either array.
            if(previousActiveTournaments.Length == currentActiveTournaments.Length && currentActiveTournaments.Except(previousActiveTournaments).Count() == 0)
            {
                // Exit immediately if nothing has changed
                return;
            }
            // The expired event carries only the ids that dropped out, and fires only if any did.
            TournamentId[] expiredTournaments = previousActiveTournaments.Except(currentActiveTournaments).ToArray();
            if (expiredTournaments.Length > 0)
            {
                EventManager.Broadcast(new TournamentExpiredEvent(expiredTournaments));
            }
            EventManager.Broadcast(new TournamentChangedEvent(currentActiveTournaments));
        }
        
        private void StartRefreshActiveTournamentCoroutine(long time)
        {
            if(_coroutineProvider == null)
            {
                // leave it to the owning class to call RefreshActiveTournamentsIfNecessary ;
                return;
            }

            // A cache already past its boundary gets no timer; the next API call refreshes
            // instead.
            if(_cacheExpirationTime < time)
            {
                // If the cache is expired (or another exit state), don't start the refresh coroutine'
                return;
            }

            // Only one timer runs at a time; a new schedule replaces the old one.
            if(_refreshActiveTournamentCoroutine != null)
            {
                _refreshActiveTournamentCoroutine.Stop();
                _refreshActiveTournamentCoroutine = null;
            }

            _refreshActiveTournamentCoroutine = _coroutineProvider(TimerRefreshActiveTournaments(time));
        }

        /// <summary>
        /// Polls once a second until the cached boundary passes, then rebuilds, which in turn
        /// schedules the next timer.
        /// </summary>
        private IEnumerator TimerRefreshActiveTournaments(long currentTime)
        {
            while(_cacheExpirationTime > currentTime)
            {
                yield return kRefreshWait;
                currentTime = TimeUtils.Now;
            }
            
            // Trigger the update will recompute rooms and determine newly updated rooms
            RefreshActiveTournamentsIfNecessary();
        }
        
        private ICoroutineHelper ProvideCoroutine(IEnumerator coroutineAction)
        {
            return CoroutineHelper.StartCoroutine(coroutineAction);
        }
        #endregion
    }
}
