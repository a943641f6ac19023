/*
 * Presents one ITournamentManager over a regular TournamentManager and a FlashTournamentManager,
 * both supplied through the Add overloads after construction. Each call about a single tournament
 * picks one manager in one of three ways: by TournamentId.IsFlashTournament, by whether the
 * regular manager owns a room id, or by comparing a group id with the configured flash group id.
 * List and count queries ask both managers and then merge, sum or OR their answers. Both managers
 * must be added before use, since every member other than the constructor, Add and Reset
 * dereferences at least one of them.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Tournament
{
    // Combines a tournament manager and a flash tournament manager and routes
    // calls to their handlers appropriately based on room id or tournament id parameters,
    // returning the aggregate results.
    public class RoutingTournamentManager : ITournamentManager
    {
        /// <summary>
        /// Set only through Add and cleared by Reset, so the router holds at most one manager of
        /// each kind at a time.
        /// </summary>
        private TournamentManager _tournamentManager;
        private FlashTournamentManager _flashTournamentManager;
        
        public RoutingTournamentManager()
        {
        }
        
        /// <summary>
        /// Replaces any regular manager added before, so a second call discards the first.
        /// </summary>
        public void Add(TournamentManager tournamentManager)
        {
            _tournamentManager = tournamentManager;
        }
        
        public void Add(FlashTournamentManager flashManager)
        {
            _flashTournamentManager = flashManager;
        }
        
        /// <summary>
        /// Drops both managers, and each must be added again before the router is used.
        /// </summary>
        public void Reset()
        {
            _tournamentManager = null;
            _flashTournamentManager = null;
        }
        
        public string CustomUserName
        {
            get
            {
                // Only the regular manager supplies the name, and the flash manager is not
                // consulted.
                return _tournamentManager.CustomUserName;
            }
        }
        
        public ITournamentRoomData LoadTournamentDataByRoomId(int roomId)
        {
            // The regular manager claims the room if it knows the id, and every other id, unknown
            // ones included, goes to the flash manager.
            if (_tournamentManager.HasRoomId(roomId))
            {
                return _tournamentManager.LoadTournamentDataByRoomId(roomId);
            }
            else
            {
                return _flashTournamentManager.LoadTournamentDataByRoomId(roomId);
            }
        }
        
        public ITournamentRoomData LoadTournamentDataById(TournamentId tournamentId)
        {
            // An id counts as flash whenever it carries a flash bracket id, even 0, so a pending
            // bracket with flash bracket id 0 still goes to the flash manager.
            if (!tournamentId.IsFlashTournament)
            {
                return _tournamentManager.LoadTournamentDataById(tournamentId);
            }
            else
            {
                return _flashTournamentManager.LoadTournamentDataById(tournamentId);
            }
        }
        
        public ITournamentRoomData LoadTournamentRoomByGroupId(int groupId)
        {
            // Only the one configured flash group id goes to the flash manager, and every other
            // group id goes to the regular manager.
            if (groupId == AppConstants.Instance.FlashTournamentGroupId)
            {
                return _flashTournamentManager.LoadTournamentRoomByGroupId(groupId);
            }
            else
            {
                return _tournamentManager.LoadTournamentRoomByGroupId(groupId);
            }
        }

        public List<ITournamentRoomData> GetActiveTournaments()
        {
            List<ITournamentRoomData> rooms = new List<ITournamentRoomData>();

            // Regular rooms come first in the result, followed by flash rooms, and neither list is
            // deduplicated against the other.
            rooms.AddRange(_tournamentManager.GetActiveTournaments());
            rooms.AddRange(_flashTournamentManager.GetActiveTournaments());

            return rooms;
        }
        
        public bool IsRoomIdAnActiveTournament(int roomId)
        {
            // Short-circuits, so the flash manager is asked only when the regular manager answers
            // false.
            return _tournamentManager.IsRoomIdAnActiveTournament(roomId) || 
                   _flashTournamentManager.IsRoomIdAnActiveTournament(roomId);
        }
        
        public bool IsRoomIdAnInactiveTournament(int roomId)
        {
            return _tournamentManager.IsRoomIdAnInactiveTournament(roomId) ||
                   _flashTournamentManager.IsRoomIdAnInactiveTournament(roomId);
        }
        
        public IUserTournamentRoomData LoadUserTournamentDataByTournamentId(TournamentId tournamentId)
        {
            if (tournamentId.IsFlashTournament)
            {
                return _flashTournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            }
            else
            {
                return _tournamentManager.LoadUserTournamentDataByTournamentId(tournamentId);
            }
        }
        
        public bool StartTournament(TournamentId tournamentId, int matchId)
        {
            if (!tournamentId.IsFlashTournament)
            {
                return _tournamentManager.StartTournament(tournamentId, matchId);
            }
            else
            {
                return _flashTournamentManager.StartTournament(tournamentId, matchId);
            }
        }
        
        public void AddRoundResult(TournamentId tournamentId, int score, int cardsPlayed)
        {
            // The round-result, mark-as-seen and collect calls all route by the same flash test on
            // the id.
            if (tournamentId.IsFlashTournament)
            {
                _flashTournamentManager.AddRoundResult(tournamentId, score, cardsPlayed);
            }
            else
            {
                _tournamentManager.AddRoundResult(tournamentId, score, cardsPlayed);
            }
        }
        
        public void MarkTournamentGrandPrizeAsSeen(TournamentId tournamentId)
        {
            if (tournamentId.IsFlashTournament)
            {
                _flashTournamentManager.MarkTournamentGrandPrizeAsSeen(tournamentId);
            }
            else
            {
                _tournamentManager.MarkTournamentGrandPrizeAsSeen(tournamentId);
            }
        }
        
        public void MarkTournamentWinPatternsAsSeen(TournamentId tournamentId)
        {
            if (tournamentId.IsFlashTournament)
            {
                _flashTournamentManager.MarkTournamentWinPatternsAsSeen(tournamentId);
            }
            else
            {
                _tournamentManager.MarkTournamentWinPatternsAsSeen(tournamentId);
            }
        }
        
        public int GetNumberOfTournamentRewards()
        {
            // Sums both managers' counts, so 2 regular rewards plus 1 flash reward gives 3.
            return _tournamentManager.GetNumberOfTournamentRewards() + _flashTournamentManager.GetNumberOfTournamentRewards();
        }
        
        public int GetNumberOfTournamentRewardsForGroupId(int groupId)
        {
            // Both managers are asked about the same group id, unlike LoadTournamentRoomByGroupId,
            // which picks only one.
            return _tournamentManager.GetNumberOfTournamentRewardsForGroupId(groupId) + _flashTournamentManager.GetNumberOfTournamentRewardsForGroupId(groupId);
        }
        
        public bool HasTournamentRewards()
        {
            // Any nonzero total across both managers counts, so one pending reward in either
            // manager makes this true.
            return GetNumberOfTournamentRewards() != 0;
        }
        
        public bool HasTournamentRewardsForGroupId(int groupId)
        {
            return GetNumberOfTournamentRewardsForGroupId(groupId) != 0;
        }
        
        public void CollectTournamentRewards(TournamentId tournamentId)
        {
            if (tournamentId.IsFlashTournament)
            {
                _flashTournamentManager.CollectTournamentRewards(tournamentId);
            }
            else
            {
                _tournamentManager.CollectTournamentRewards(tournamentId);
            }
        }
        
        public IDisposable PresentTournamentLobbyView(int roomId)
        {
            // Uses the same room-id routing rule as LoadTournamentDataByRoomId.
            if (_tournamentManager.HasRoomId(roomId))
            {
                return _tournamentManager.PresentTournamentLobbyView(roomId);
            }
            else
            {
                return _flashTournamentManager.PresentTournamentLobbyView(roomId);
            }
        }

        public void PresentTournamentLeaderboardDialog(int tournamentGroupId, Action onDismissCallback = null)
        {
            // Routing happens in two steps: the group id first selects a manager inside
            // LoadTournamentRoomByGroupId, and then the returned room's TournamentId decides which
            // manager shows the dialog.
            ITournamentRoomData roomData = LoadTournamentRoomByGroupId(tournamentGroupId);
            TournamentId tournamentId = roomData.TournamentId;
            if (tournamentId.IsFlashTournament)
            {
                _flashTournamentManager.PresentTournamentLeaderboardDialog(tournamentGroupId, onDismissCallback);
            }
            else
            {
                _tournamentManager.PresentTournamentLeaderboardDialog(tournamentGroupId, onDismissCallback);
            }
        }

        public IDisposable PresentTournamentWorldMapTimerView(string viewManagerName)
        {
            // Chooses by current state, not by id, so any active flash tournament takes priority
            // and the regular timer view is shown only when the flash manager has none.
            if (_flashTournamentManager.GetActiveTournaments().Count > 0)
            {
                return _flashTournamentManager.PresentTournamentWorldMapTimerView(viewManagerName);
            }
            else
            {
                return _tournamentManager.PresentTournamentWorldMapTimerView(viewManagerName);
            }
        }
        
        public IDisposable PresentTournamentHubDialog(TournamentId tournamentId, string roomName, Action playTournament, bool isHubViewAnimated)
        {
            if (tournamentId.IsFlashTournament)
            {
                return _flashTournamentManager.PresentTournamentHubDialog(tournamentId, roomName, playTournament, isHubViewAnimated);
            }
            else
            {
                return _tournamentManager.PresentTournamentHubDialog(tournamentId, roomName, playTournament, isHubViewAnimated);
            }
        }
    }
}
