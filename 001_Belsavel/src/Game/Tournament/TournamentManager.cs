/*
 * Front for the standard tournament type, reading room definitions, the user's per-tournament
 * progress and pending rewards from three maps passed in at construction. StartTournament charges
 * a match's entry cost, marks that match paid and queues a change event for the server.
 * AddRoundResult stores a round locally and then hands the latest match's totals to the
 * leaderboard manager from TournamentLeaderboardManagerLocator, which must be set first. The
 * "seen" markers queue events and update local flags, and the Present methods build and show the
 * tournament view controllers.
 */
using System;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.WorldMap;

namespace Belsavel.Game.Tournament
{
    public class TournamentManager : ITournamentManager
    {
        private ITournamentRoomDataMap _tournamentMap;
        private IUserTournamentRoomDataMap _userTournamentDataMap;
        private IUserTournamentRewardMap _userTournamentRewardMap;

        public TournamentManager(ITournamentRoomDataMap tournamentMap, IUserTournamentRoomDataMap userTournamentDataMap, IUserTournamentRewardMap rewardMap)
        {
            _tournamentMap = tournamentMap;
            _userTournamentDataMap = userTournamentDataMap;
            _userTournamentRewardMap = rewardMap;
        }

        /// <summary>
        /// Empty string, not null, when no user data map was supplied.
        /// </summary>
        public string CustomUserName
        {
            get
            {
                if (_userTournamentDataMap == null)
                {
                    return string.Empty;
                }

                return _userTournamentDataMap.CustomUserName;
            }
        }

        public ITournamentRoomData LoadTournamentDataByRoomId(int roomId)
        {
            return _tournamentMap.LoadTournamentRoomByRoomId(roomId);
        }

        public ITournamentRoomData LoadTournamentDataById(TournamentId tournamentId)
        {
            return _tournamentMap.LoadTournamentRoomByTournamentId(tournamentId);
        }

        public ITournamentRoomData LoadTournamentRoomByGroupId(int groupId)
        {
            return _tournamentMap.LoadTournamentRoomByGroupId(groupId);
        }

        public List<ITournamentRoomData> GetActiveTournaments()
        {
            return _tournamentMap.GetActiveTournaments();
        }

        /// <summary>
        /// True only if the room loaded for the id is an element of the active list; List.Contains
        /// compares using the room's Equals.
        /// </summary>
        public bool IsRoomIdAnActiveTournament(int roomId)
        {
            ITournamentRoomData tournamentRoom = _tournamentMap.LoadTournamentRoomByRoomId(roomId);
            return GetActiveTournaments().Contains(tournamentRoom);
        }

        /// <summary>
        /// False when the room data is invalid, belongs to a different room id than the one asked
        /// for, or reports itself active; true otherwise.
        /// </summary>
        public bool IsRoomIdAnInactiveTournament(int roomId)
        {
            ITournamentRoomData tournamentRoom = LoadTournamentDataByRoomId(roomId);
            if(!tournamentRoom.IsValid())
            {
                return false;
            }

            if (tournamentRoom.RoomId != roomId)
            {
                return false;
            }

            if (tournamentRoom.IsActive(0))
            {
                return false;
            }

            return true;
        }

        public IUserTournamentRoomData LoadUserTournamentDataByTournamentId(TournamentId tournamentId)
        {
            return _userTournamentDataMap.LoadRoomDataByTournamentId(tournamentId);
        }

        /// <summary>
        /// Returns false and spends nothing when the user cannot afford the whole cost; otherwise
        /// the currency is spent locally before the event is queued.
        /// </summary>
        public bool StartTournament(TournamentId tournamentId, int matchId)
        {
            ITournamentRoomData tournamentRoom = LoadTournamentDataById(tournamentId);

            ICurrencyCost tournamentCost = tournamentRoom.CostSchedule.GetCurrentValue(matchId, null);

            ICurrencyManager currencyManager = CurrencyManagerFactory.GetCurrencyManager();
            if (!currencyManager.CheckIfUserCanAffordAll(tournamentCost))
            {
                return false;
            }

            currencyManager.SpendAllCurrency(tournamentCost);
            GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage();
            message.InitializeFromICurrencyCost(tournamentCost);
            
            IUserTournamentRoomData tournamentData = LoadUserTournamentDataByTournamentId(tournamentId);

            TournamentMatchUserData matchData;
            // matchId is 1-based: with 2 stored matches, matchId 3 adds a new match and matchId 2
            // reuses MatchData[1].
            if (tournamentData.MatchData.Count < matchId)
            {
                matchData = tournamentData.AddNewMatchData();
            }
            else
            {
                matchData = tournamentData.MatchData[matchId - 1];
            }

            matchData.IsPaid = true;

            // The event carries the room id, tournament id, match id and the cost that was spent.
            IChangeEvent changeEvent = new EnterBingoTournamentChangeEventMessage(tournamentRoom.RoomId, tournamentId.Id, matchId, message);
            changeEvent.QueueEvent();

            return true;
        }

        /// <summary>
        /// Relies on the round being recorded in the last match of MatchData, whose scores and
        /// total cards played go to UpdatePlayerRank.
        /// </summary>
        public void AddRoundResult(TournamentId tournamentId, int score, int cardsPlayed)
        {
            IUserTournamentRoomData tournamentData = LoadUserTournamentDataByTournamentId(tournamentId);
            tournamentData.AddRoundResult(score, cardsPlayed);

            TournamentMatchUserData matchData = tournamentData.MatchData.GetLast();
            
            TournamentLeaderboardManagerLocator.GetManager().UpdatePlayerRank(tournamentId.Id, matchData.Scores, matchData.GetCardsPlayed());
        }

        /// <summary>
        /// Queues the server event, then sets the same flag on the local data.
        /// </summary>
        public void MarkTournamentGrandPrizeAsSeen(TournamentId tournamentId)
        {
            IChangeEvent ev = new MarkTournamentGrandPrizeSeenChangeEventMessage(tournamentId.Id);
            ev.QueueEvent();

            IUserTournamentRoomData tournamentData = LoadUserTournamentDataByTournamentId(tournamentId);
            tournamentData.HasGrandPrizeShown = true;
        }

        public void MarkTournamentWinPatternsAsSeen(TournamentId tournamentId)
        {
            IChangeEvent ev = new MarkTournamentWinPatternsSeenChangeEventMessage(tournamentId.Id);
            ev.QueueEvent();

            IUserTournamentRoomData tournamentData = LoadUserTournamentDataByTournamentId(tournamentId);
            tournamentData.HasWinPatternsShown = true;
        }

        public int GetNumberOfTournamentRewards()
        {
            return _userTournamentRewardMap.GetNumberOfTournamentRewards();
        }

        public int GetNumberOfTournamentRewardsForGroupId(int tournamentGroupId)
        {
            return _userTournamentRewardMap.GetNumberOfTournamentRewardsForGroupId(tournamentGroupId);
        }

        public bool HasTournamentRewards()
        {
            return GetNumberOfTournamentRewards() > 0;
        }

        public bool HasTournamentRewardsForGroupId(int tournamentGroupId)
        {
            return GetNumberOfTournamentRewardsForGroupId(tournamentGroupId) > 0;
        }

        /// <summary>
        /// The reward leaves the map only when CollectRewards reports success; a failed collect
        /// keeps it for a later try.
        /// </summary>
        public void CollectTournamentRewards(TournamentId tournamentId)
        {
            IUserTournamentRewardData tournamentReward = _userTournamentRewardMap.LoadRewardDataByTournamentId(tournamentId.Id);
            if (!tournamentReward.CollectRewards())
            {
                return;
            }

            _userTournamentRewardMap.RemoveTournamentReward(tournamentReward);
        }

        /// <summary>
        /// The room map reports an unknown room with a NullTournamentRoom instance rather than
        /// null, so this type test is the miss check.
        /// </summary>
        public bool HasRoomId(int roomId)
        {
            return !( _tournamentMap.LoadTournamentRoomByRoomId(roomId) is NullTournamentRoom);
        }

        public IDisposable PresentTournamentLobbyView(int roomId)
        {
            TournamentLobbyViewController viewController = new TournamentLobbyViewController(roomId);
            TournamentLobbyViewController.Present(viewController);
            return viewController;
        }

        /// <summary>
        /// Unlike the other Present methods this returns nothing; it needs the group's room in
        /// RoomList to get the voice prefix.
        /// </summary>
        public void PresentTournamentLeaderboardDialog(int tournamentGroupId, System.Action onDismissCallback = null)
        {
            ITournamentRoomData tournamentRoom = LoadTournamentRoomByGroupId(tournamentGroupId);
            IRoom roomData = RoomList.Instance.LoadById(tournamentRoom.RoomId);
            TournamentLeaderboardViewController viewController = new TournamentLeaderboardViewController(tournamentGroupId, roomData.VoicePrefix, onDismissCallback);
            TournamentLeaderboardViewController.Present(viewController, ViewPresentation.Immediate);
        }

        /// <summary>
        /// Always shows the timer for the group in AppConstants.DefaultTournamentTimerGroupId, on
        /// the "TournamentTimerCanvas" canvas.
        /// </summary>
        public IDisposable PresentTournamentWorldMapTimerView(string viewManagerName)
        {
            ITournamentRoomData tournamentRoom = LoadTournamentRoomByGroupId(AppConstants.Instance.DefaultTournamentTimerGroupId);
            TournamentWorldMapTimerViewController viewController = new TournamentWorldMapTimerViewController(viewManagerName, "TournamentTimerCanvas", tournamentRoom);
            TournamentWorldMapTimerViewController.Present(viewController);
            return viewController;
        }

        public IDisposable PresentTournamentHubDialog(TournamentId tournamentId, string roomName, System.Action playTournament, bool isHubViewAnimated)
        {
            TournamentHubViewControllerData viewControllerData = new TournamentHubViewControllerData(tournamentId, roomName, playTournament, isHubViewAnimated, GetRewardList(tournamentId));
            TournamentHubViewController viewController = new TournamentHubViewController(viewControllerData, viewControllerData);
            TournamentHubViewController.Present(viewController, ViewPresentation.Immediate);
            return viewController;
        }

        /// <summary>
        /// Rewards are chosen by the tournament's group id, so the hub lists every pending reward
        /// of that group.
        /// </summary>
        private IList<IUserTournamentRewardData> GetRewardList(TournamentId tournamentId)
        {
            ITournamentRoomData tournamentRoom = LoadTournamentDataById(tournamentId);
            
            return _userTournamentRewardMap.LoadRewardsForGroupId(tournamentRoom.TournamentGroupId);
        }
    }
}
