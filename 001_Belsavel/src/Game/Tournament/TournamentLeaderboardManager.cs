/*
 * Keeps the client's copy of tournament leaderboards and patches it locally when the player's
 * score rises, so a new rank can show before the next server fetch. UpdateLeaderboards asks the
 * server for the list, limited by a buffer time measured from the last data arrival, and
 * HandleDataUpdated resets every cache when that data lands. Reads find a group's current or
 * latest ended tournament by asking the tournament manager for each entry's timing, then wrap its
 * rows in a cache. UpdatePlayerRank either inserts the player into the listed rows or estimates a
 * rank from the tournament's rank schedule, then writes the new entry into the shared message
 * objects.
 */
using Belsavel.Core;
using Belsavel.Game.API;
using System;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public class TournamentLeaderboardManager : GameContextModel<TournamentLeaderboardListMessage>, ITournamentLeaderboardManager
    {
        /// <summary>
        /// Time of the last data arrival; UpdateLeaderboards skips the request until this plus the
        /// buffer time has passed. UpdateLeaderboard sets it to 0 after a local change.
        /// </summary>
        private long _lastUpdateTime = 0;
        /// <summary>
        /// Wrapped rows per list, keyed by GetKeyForTournament; an empty list counts as not cached.
        /// </summary>
        private Dictionary<string, List<UserTournamentLeaderboardData>> _cachedData = new Dictionary<string, List<UserTournamentLeaderboardData>>();
        /// <summary>
        /// One rank-guess schedule per tournament, built on the first guess from the tournament's
        /// rankSchedule and kept until new data arrives.
        /// </summary>
        private Dictionary<string, TournamentRankGuessScheduleManager> _cacheRankGuessSchedules = new Dictionary<string, TournamentRankGuessScheduleManager>();
        /// <summary>
        /// Player's global rank per tournament id before the latest local update, seeded from
        /// server data and overwritten at the start of each UpdatePlayerRank.
        /// </summary>
        private Dictionary<int, int> _previousRankCache = new Dictionary<int, int>();

        public TournamentLeaderboardManager()
        {
        }

        /// <summary>
        /// Returns false without a request and without calling callback while the buffer window is
        /// open and forceRefresh is false; e.g. last update 1000, buffer 300, now 1200 gives 1300
        /// &gt; 1200, so nothing is sent. Otherwise it returns MakeRequest's result, and the
        /// callback runs on success or error alike.
        /// </summary>
        public bool UpdateLeaderboards(Action callback, bool forceRefresh = false)
        {
            if ((_lastUpdateTime + AppConstants.Instance.TournamentLeaderboardsUpdateBufferTime) > TimeUtils.Now && !forceRefresh)
            {
                return false;
            }

            return GetTournamentLeaderboardsApiRequestHandler.MakeRequest(new GetTournamentLeaderboardsMessage(), new CallbackWrapper(callback));
        }

        /// <summary>
        /// Records the old rank first, then changes the boards only when the new total beats the
        /// player's stored global total or there is no stored entry; a lower or equal total leaves
        /// them as they are.
        /// </summary>
        public void UpdatePlayerRank(int tournamentId, int[] scores, int totalCardsPlayed)
        {
            int totalScore = TotalScore(scores);
            TournamentLeaderboardMessage tournament = GetTournamentMessageById(tournamentId);
            if (tournament == null)
            {
                return;
            }

            // Written before the score check, so GetPreviousRankForTournament returns the rank
            // this update starts from, 0 when the player had no global entry.
            _previousRankCache[tournamentId] = (tournament.playerGlobalInfo == null) ? 0 : tournament.playerGlobalInfo.rank;

            int globalRank = 1;
            int friendRanks = 1;
            if ((tournament.playerGlobalInfo == null) || totalScore > TotalScore(tournament.playerGlobalInfo.scores))
            {
                // A score that beats the last listed row, or a missing or empty board, earns a
                // real position in the list.
                if (tournament.globalLeaderboard == null || tournament.globalLeaderboard.Count == 0 || totalScore > TotalScore(tournament.globalLeaderboard.GetLast().scores))
                {
                    globalRank = UpdateGlobalLeaderboard(tournament, totalScore);
                }
                else
                {
                    //It is a low enough score that we should guess the ranking
                    globalRank = GuessRank(tournament, totalScore);
                }

                // The friend board is tested on its own, whatever the global result was.
                if (tournament.friendLeaderboard == null || tournament.friendLeaderboard.Count == 0 || totalScore > TotalScore(tournament.friendLeaderboard.GetLast().scores))
                {
                    friendRanks = UpdateFriendLeaderboard(tournament, totalScore);
                }
                else
                {
                    friendRanks = tournament.friendLeaderboard.Count; //We're not on the leaderboard, so set it to the bottom
                }                

                // Runs after the list updates because UpdateLeaderboard inserts the player's own
                // message object into the list, so writing rank and scores here also updates that
                // row.
                UpdatePlayerRankInternal(tournamentId, scores, totalCardsPlayed, globalRank, friendRanks);
            }
        }

        public bool HasCurrentLeaderboardForTournamentGroup(int tournamentGroupId)
        {
            var tournamentMessage = GetCurrentTournament(tournamentGroupId);
            return tournamentMessage != null;
        }

        public bool HasPreviousLeaderboardForTournamentGroup(int tournamentGroupId)
        {
            var tournamentMessage = GetMostRecentPreviousTournament(tournamentGroupId);
            return tournamentMessage != null;
        }

        public int GetPreviousRankForTournament(int tournamentId)
        {
            return _previousRankCache.GetValueOrDefault<int, int>(tournamentId, 0);
        }

        /// <summary>
        /// Returns an empty list when the group has no active tournament. The returned list is the
        /// cached instance, so callers share it until a local rank change or new data clears the
        /// cache.
        /// </summary>
        public IList<UserTournamentLeaderboardData> GetCurrentLeaderboardForTournamentGroup(int tournamentGroupId, bool isFriendList = false)
        {
            var tournamentMessage = GetCurrentTournament(tournamentGroupId);

            if (tournamentMessage == null)
            {
                return new List<UserTournamentLeaderboardData>();
            }

            string key = GetKeyForTournament(tournamentMessage.tournamentId, isFriendList);

            // A fresh empty list is the default on each call; a missing or empty cached list is
            // filled below and stored again.
            var outList = _cachedData.GetValueOrDefault<string, List<UserTournamentLeaderboardData>>(key, new List<UserTournamentLeaderboardData>());
            if (outList.Count > 0)
            {
                return outList;
            }

            MakeWrappersForTournament((isFriendList == false) ? tournamentMessage.globalLeaderboard : tournamentMessage.friendLeaderboard, outList);
            _cachedData[key] = outList;

            return outList;
        }

        /// <summary>
        /// Same flow as the current-leaderboard read, but for the group's ended tournament with the
        /// latest end time.
        /// </summary>
        public IList<UserTournamentLeaderboardData> GetPreviousLeaderboardForTournamentGroup(int tournamentGroupId, bool isFriendList = false)
        {
            var tournamentMessage = GetMostRecentPreviousTournament(tournamentGroupId);

            if (tournamentMessage == null)
            {
                return new List<UserTournamentLeaderboardData>();
            }

            string key = GetKeyForTournament(tournamentMessage.tournamentId, isFriendList);

            var outList = _cachedData.GetValueOrDefault<string, List<UserTournamentLeaderboardData>>(key, new List<UserTournamentLeaderboardData>());
            if (outList.Count > 0)
            {
                return outList;
            }

            MakeWrappersForTournament((isFriendList == false) ? tournamentMessage.globalLeaderboard : tournamentMessage.friendLeaderboard, outList);
            _cachedData[key] = outList;

            return outList;
        }

        /// <summary>
        /// Never returns null: a missing tournament or player entry becomes a blank message. When a
        /// stored entry exists, the user id is written onto that stored message itself.
        /// </summary>
        public UserTournamentLeaderboardData GetCurrentLeaderboardPlayerData(int tournamentGroupId, bool isFriend)
        {
            var tournamentMessage = GetCurrentTournament(tournamentGroupId);
            tournamentMessage = (tournamentMessage == null ? new TournamentLeaderboardMessage() : tournamentMessage);
            var playerMessage = (isFriend) ? tournamentMessage.playerFriendInfo : tournamentMessage.playerGlobalInfo;
            playerMessage = (playerMessage == null ? new UserTournamentLeaderboardMessage() : playerMessage);
            playerMessage.userId = UserInfo.Instance.Id;
            return new UserTournamentLeaderboardData(playerMessage);
        }

        public UserTournamentLeaderboardData GetPreviousLeaderboardPlayerData(int tournamentGroupId, bool isFriend)
        {
            var tournamentMessage = GetMostRecentPreviousTournament(tournamentGroupId);
            tournamentMessage = (tournamentMessage == null ? new TournamentLeaderboardMessage() : tournamentMessage);
            var playerMessage = (isFriend) ? tournamentMessage.playerFriendInfo : tournamentMessage.playerGlobalInfo;
            playerMessage = (playerMessage == null ? new UserTournamentLeaderboardMessage() : playerMessage);
            playerMessage.userId = UserInfo.Instance.Id;
            return new UserTournamentLeaderboardData(playerMessage);
        }

        /// <summary>
        /// Clears all three caches so no wrapper, guess schedule or previous rank from older data
        /// survives, and restarts the buffer window.
        /// </summary>
        protected override void HandleDataUpdated(TournamentLeaderboardListMessage data)
        {
            _cachedData.Clear();
            _cacheRankGuessSchedules.Clear();
            _previousRankCache.Clear();

            _lastUpdateTime = TimeUtils.Now;
            if (data.values == null)
            {
                // Replaced with an empty array so the loops over Data.values elsewhere have an
                // array to iterate.
                data.values = new TournamentLeaderboardMessage[] { };
            }
            else
            {
                for (int i = 0; i < data.values.Length; i++)
                {
                    int tournamentId = data.values[i].tournamentId;

                    if (data.values[i].playerGlobalInfo != null)
                    {
                        // Seeds the previous rank with the server's rank, so before any local
                        // update it equals the current rank.
                        _previousRankCache[tournamentId] = data.values[i].playerGlobalInfo.rank;
                    }
                    else
                    {
                        _previousRankCache[tournamentId] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry, in Data.values order, whose tournament belongs to the group and
        /// is active now; null when none match.
        /// </summary>
        private TournamentLeaderboardMessage GetCurrentTournament(int tournamentGroupId)
        {
            TournamentLeaderboardMessage tournamentMessage = null;

            //Since we don't send the timer with the leaderboards, we have to query the roommap for information about the tournament
            for (int i = 0; i < Data.values.Length; i++)
            {
                int tournamentId = Data.values[i].tournamentId;
                ITournamentRoomData tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById(new TournamentId(tournamentId, null));
                if (tournamentData.TournamentGroupId == tournamentGroupId && tournamentData.IsActive(TimeUtils.Now))
                {
                    tournamentMessage = Data.values[i];
                    break;
                }
            }

            return tournamentMessage;
        }

        /// <summary>
        /// Among the group's entries that are not active and started before now, keeps the one with
        /// the greatest EndTime; on equal end times the earlier entry stays because the comparison
        /// is strict.
        /// </summary>
        private TournamentLeaderboardMessage GetMostRecentPreviousTournament(int tournamentGroupId)
        {
            TournamentLeaderboardMessage tournamentMessage = null;
            ITournamentRoomData mostRecentTournament = null;

            //Since we don't send the timer with the leaderboards, we have to query the roommap for information about the tournament
            for (int i = 0; i < Data.values.Length; i++)
            {
                int tournamentId = Data.values[i].tournamentId;
                ITournamentRoomData tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById(new TournamentId(tournamentId, null));
                if (tournamentData.TournamentGroupId == tournamentGroupId && !tournamentData.IsActive(TimeUtils.Now) && tournamentData.StartTime < TimeUtils.Now)
                {
                    // mostRecentTournament is set together with tournamentMessage, so it is
                    // non-null whenever the second test is evaluated.
                    if (tournamentMessage == null || (mostRecentTournament.EndTime < tournamentData.EndTime))
                    {
                        mostRecentTournament = tournamentData;
                        tournamentMessage = Data.values[i];
                    }
                }
            }

            return tournamentMessage;
        }

        private void MakeWrappersForTournament(List<UserTournamentLeaderboardMessage> message, List<UserTournamentLeaderboardData> outList)
        {
            for (int i = 0; i < message.Count; i++)
            {
                outList.Add(new UserTournamentLeaderboardData(message[i]));
            }
        }

        /// <summary>
        /// Tournament 42 gives "g42" for the global list and "f42" for the friend list.
        /// </summary>
        private string GetKeyForTournament(int tournamentId, bool isFriendList)
        {
            return ((isFriendList == false) ? "g" : "f") + tournamentId;
        }

        private int UpdateFriendLeaderboard(TournamentLeaderboardMessage tournament, int score)
        {
            if (tournament.playerFriendInfo == null)
            {
                tournament.playerFriendInfo = new UserTournamentLeaderboardMessage();
            }

            return UpdateLeaderboard(tournament.friendLeaderboard, tournament.playerFriendInfo, tournament.tournamentId, score);
        }

        private int UpdateGlobalLeaderboard(TournamentLeaderboardMessage tournament, int score)
        {
            if (tournament.playerGlobalInfo == null)
            {
                tournament.playerGlobalInfo = new UserTournamentLeaderboardMessage();
            }

            return UpdateLeaderboard(tournament.globalLeaderboard, tournament.playerGlobalInfo, tournament.tournamentId, score);
        }

        /// <summary>
        /// Inserts the player before the first row they outscore, removing their old row first, and
        /// shifts the ranks of the rows they passed. Example: scores 100, 80, 60, 40 with the
        /// player at rank 4 and a new total of 70 stop the loop at i = 2; index 3 is removed, the
        /// player goes in at index 2 with rank 3, and passedEnd = 4 bumps only the 60 row from rank
        /// 3 to 4.
        /// </summary>
        private int UpdateLeaderboard(List<UserTournamentLeaderboardMessage> tournamentLeaderboard, UserTournamentLeaderboardMessage playerInfo, int tournamentId, int score)
        {
            bool inserted = false;
            int insertedRank = 1;
            // The stored rank is 1-based, so rank 4 means index 3; a rank of 0 gives -1 and
            // nothing is removed.
            int playerIndex = (playerInfo == null) ? -1 : (playerInfo.rank - 1);
            // One past the last entry the player passes: the old row when the player was listed.
            int passedEnd = tournamentLeaderboard.Count + 1;
            for (int i = 0; i < tournamentLeaderboard.Count; i++)
            {
                if (score > TotalScore(tournamentLeaderboard[i].scores))
                {
                    //Remove player from the list if they are already on the board
                    if (playerIndex >= 0 && tournamentLeaderboard.ContainsIndex(playerIndex))
                    {
                        tournamentLeaderboard.RemoveAt(playerIndex);
                        passedEnd = playerIndex + 1;
                    }

                    // playerInfo is the tournament's own player entry, so the list row and
                    // playerGlobalInfo or playerFriendInfo are one object.
                    tournamentLeaderboard.Insert(i, playerInfo);
                    inserted = true;

                    // The list that changed may be the global or the friend one, so both are dropped.
                    string key = GetKeyForTournament(tournamentId, false);
                    if (_cachedData.ContainsKey(key))
                    {
                        _cachedData.Remove(key);
                    }
                    _cachedData.Remove(GetKeyForTournament(tournamentId, true));
                    
                    insertedRank = i + 1;
                    break;
                }
            }

            if (inserted)
            {
                //Clean up ranks for the scores below the inserted player
                for (int i = insertedRank; i < passedEnd; i++)
                {
                    //Ties take the same ranking, so only increment if they don't have the same scores
                    if (TotalScore(tournamentLeaderboard[i].scores) != score)
                    {
                        tournamentLeaderboard[i].rank++;
                    }
                }
            }
            else
            {
                // No row was beaten, e.g. an empty list: the player is appended and ranked by the
                // new length, so an empty list gives rank 1.
                tournamentLeaderboard.Add(playerInfo);
                insertedRank = tournamentLeaderboard.Count;
            }

            //Make it refresh when we return to the leaderboard because we added an element
            _lastUpdateTime = 0;

            return insertedRank;
        }

        /// <summary>
        /// Used only when the score does not beat the last listed global row.
        /// </summary>
        private int GuessRank(TournamentLeaderboardMessage tournament, int score)
        {
            string key = GetKeyForTournament(tournament.tournamentId, false); //False, because there is no score crunch for friend leaderboards
            if (!_cacheRankGuessSchedules.ContainsKey(key))
            {
                _cacheRankGuessSchedules[key] = new TournamentRankGuessScheduleManager(tournament.rankSchedule);
            }

            var rankSchedule = _cacheRankGuessSchedules[key];

            // Example: with 50 listed rows a schedule guess of 30 becomes 51, while a guess of 800
            // stays 800.
            int rankGuess = rankSchedule.GetValueForKey(score);

            // The score is at or below the last listed entry, so the guess never goes above the
            // bottom of the list (a missing rank schedule would otherwise guess rank 1).
            return Math.Max(rankGuess, tournament.globalLeaderboard.Count + 1);
        }

        /// <summary>
        /// Sums the per-round scores; an empty array gives 0.
        /// </summary>
        private int TotalScore(int[] scores)
        {
            int totalScore = 0;
            for (int i = 0; i < scores.Length; i++)
            {
                totalScore += scores[i];
            }

            return totalScore;
        }

        /// <summary>
        /// Writes the player's new global entry (and friend entry, if any). The scores are copied so later changes to the
        /// caller's array do not change the leaderboard.
        /// </summary>
        private void UpdatePlayerRankInternal(int tournamentId, int[] scores, int totalCardsPlayed, int globalRank, int friendRanks)
        {
            // Looks the tournament up again by id and returns quietly if it is not in the current
            // data.
            TournamentLeaderboardMessage tournament = GetTournamentMessageById(tournamentId);

            if (tournament == null)
            {
                return;
            }

            if (tournament.playerGlobalInfo == null)
            {
                tournament.playerGlobalInfo = new UserTournamentLeaderboardMessage();
            }

            tournament.playerGlobalInfo.rank = globalRank;
            tournament.playerGlobalInfo.level = UserInfo.Instance.Level;
            tournament.playerGlobalInfo.cardsPlayed = totalCardsPlayed;
            tournament.playerGlobalInfo.scores = new int[scores.Length];
            for (int i = 0; i < scores.Length; i++)
            {
                tournament.playerGlobalInfo.scores[i] = scores[i];
            }

            // The friend entry exists only if the server sent one or UpdateFriendLeaderboard
            // created it; otherwise the friend rank is not stored. It takes its level and a copy
            // of the scores from the global entry written above.
            if (tournament.playerFriendInfo != null)
            {
                tournament.playerFriendInfo.rank = friendRanks;
                tournament.playerFriendInfo.level = tournament.playerGlobalInfo.level;
                tournament.playerFriendInfo.cardsPlayed = totalCardsPlayed;
                tournament.playerFriendInfo.scores = (int[])tournament.playerGlobalInfo.scores.Clone();
            }
        }

        /// <summary>
        /// Linear scan returning the first entry with the id, or null.
        /// </summary>
        private TournamentLeaderboardMessage GetTournamentMessageById(int tournamentId)
        {
            TournamentLeaderboardMessage message = null;

            for (int i = 0; i < Data.values.Length; i++)
            {
                if (Data.values[i].tournamentId == tournamentId)
                {
                    message = Data.values[i];
                    break;
                }
            }

            return message;
        }

        /// <summary>
        /// Adapts an Action to the API observer; the response is ignored and the callback runs on
        /// both success and error, so callers cannot tell the two apart.
        /// </summary>
        private class CallbackWrapper : Belsavel.Core.API.IAPIRequestObserver
        {
            private Action _callback;

            public CallbackWrapper(Action callback)
            {
                _callback = callback;
            }

            public void OnAPIRequestSuccess(Belsavel.Core.API.IAPIRequest request, Belsavel.Core.API.ResponseMessage response)
            {
                _callback();
            }

            public void OnAPIRequestError(Belsavel.Core.API.IAPIRequest request, Belsavel.Core.API.ResponseMessage response)
            {
                _callback();
            }
        }
    }
}
