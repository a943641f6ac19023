/*
 * Builds the ranked user and team leaderboards for the current global event from server data held
 * by the base game-context model. RankUserList and RankTeamList each clear their list and copy the
 * entries in. They then sort by points, with the local player or the player's team winning ties,
 * and number the ranks. The user list also gets the last-entry flag, tier rewards and point
 * delimiter bars. Call the matching Rank method after new data arrives, because UserList and
 * TeamList return the lists as they were last built, and these are empty before the first build.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.GlobalEvent;
using Belsavel.Rewards;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventLeaderboard : GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard> {
        
        /// <summary>
        /// Points at the local player's entry after RankUserList; it is null until then and when no
        /// data is present.
        /// </summary>
        private GlobalEventLeaderboardUser _playerUser;
        private List<GlobalEventLeaderboardUser> _userList = new List<GlobalEventLeaderboardUser>();
        private List<GlobalEventLeaderboardTeam> _teamList = new List<GlobalEventLeaderboardTeam>();
        
        public List<GlobalEventLeaderboardUser> UserList  {
            get { return _userList; }
        }
        
        public List<GlobalEventLeaderboardTeam> TeamList  {
            get { return _teamList; }
        }

        public int RankForPlayerUser() {
            if(_playerUser != null) {
                return _playerUser.Rank;
            }
            return 0;
        }

        /// <summary>
        /// Linear search by id; returns null when no team in the last built list matches.
        /// </summary>
        public GlobalEventLeaderboardTeam TeamInfoForTeamId(int teamId) {
            for(int i = 0; i < _teamList.Count; i++) {
                if(teamId == _teamList[i].TeamId) { 
                    return TeamList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Same search, but it returns the position; a missing id yields 0.
        /// </summary>
        public int TeamIndexForTeamId(int teamId) {
            for(int i = 0; i < _teamList.Count; i++) {
                if(teamId == _teamList[i].TeamId) {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// The player's own server row is dropped and replaced with one built from local progress.
        /// The list therefore always holds at least that entry, which is why marking the final
        /// element as last cannot hit an empty list.
        /// </summary>
        public void RankUserList() {
            _userList.Clear();
            _playerUser = null;
            if(IsInstantiated() && HasData()) {
                SetupUserList(Data.userList, _userList, true, true);
                
                RankList(_userList);
                _userList[_userList.Count - 1].IsLast = true;

                // Rewards are looked up from the rank just assigned, so this must follow RankList.
                AddRewards(_userList);
                AddPointDelimiterBars(_userList, SharedConstants.Instance.GlobalEventLeaderboardUserPointDelimiters);
            }
        }

        public void RankTeamList() {
            _teamList.Clear();

            if(IsInstantiated() && HasData()) {
                SetupTeamList(Data.teamList, _teamList);
                RankList(_teamList);
            }
        }   

        /// <summary>
        /// Builds the player's row from the local profile and the current progress points, so the
        /// row shows local progress rather than the server's copy.
        /// </summary>
        private GlobalEventLeaderboardUser GetGlobalEventLeaderboardUserForSelf() {
            ForeignUserInfoMessage userInfo = new ForeignUserInfoMessage();
            userInfo.userId = UserInfo.Instance.Id;
            userInfo.name = UserInfo.Instance.Name;
            userInfo.fbuid = UserInfo.Instance.FacebookId;
            userInfo.level = UserInfo.Instance.Level;

            GlobalEventLeaderboardUserMessage userMessage = new GlobalEventLeaderboardUserMessage();
            userMessage.userInfo = userInfo;
            userMessage.points = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Points;

            GlobalEventLeaderboardUser leaderboardUser = new GlobalEventLeaderboardUser(userMessage);

            return leaderboardUser;
        }

        /// <summary>
        /// With addUserToLeaderboardIfNotPresent set, every server row for the player is skipped
        /// and the locally built row is appended instead. Without it, the server row is kept and
        /// becomes _playerUser.
        /// </summary>
        private void SetupUserList(GlobalEventLeaderboardUserListMessage userList, List<GlobalEventLeaderboardUser> leaderboardList, bool forceAddToBottom, bool addUserToLeaderboardIfNotPresent) {
            for(int i = 0; userList != null && i < userList.values.Length; i++) {
                var entry = new GlobalEventLeaderboardUser(userList.values[i]);
                if(entry.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
                    if(addUserToLeaderboardIfNotPresent) {
                        continue;
                    }    
                    _playerUser = entry;
                }
                leaderboardList.Add(entry);
            }

            if(addUserToLeaderboardIfNotPresent) {
                GlobalEventLeaderboardUser loggedInUser = GetGlobalEventLeaderboardUserForSelf();
                if(loggedInUser != null) {
                    leaderboardList.Add(loggedInUser);
                    _playerUser = loggedInUser;
                }
            }

            // sorting the list
            leaderboardList.Sort((x, y) => {
                // Sorts by points, highest first. When two different users have equal points, the
                // player sorts ahead of the other, unless the player has 0 points and
                // forceAddToBottom is set; then the player goes after them. For example, three
                // users tied at 0 put the player last.
                int result = y.Points.CompareTo(x.Points);

                if(result == 0 && x.LeaderboardUserInfo.UserId != y.LeaderboardUserInfo.UserId) {
                    if(x.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
                        if(x.Points == 0 && forceAddToBottom) {
                            result = 1;
                        } else {
                            result = -1;
                        }
                    } else if(y.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
                        if(y.Points == 0 && forceAddToBottom) {
                            result = -1;
                        } else {
                            result = 1;
                        }
                    }
                }
                return result;
            });
        }

        private void SetupTeamList(GlobalEventLeaderboardTeamListMessage teamList, List<GlobalEventLeaderboardTeam> leaderboardList) {
            for(int i = 0; teamList != null && i < teamList.values.Length; i++) {
                var team = new GlobalEventLeaderboardTeam(teamList.values[i]);
                leaderboardList.Add(team);
            }

            // Read once before sorting, but each Points call in the comparator still consults the
            // manager's current progress for the player's team.
            int userTeamId = ManagedSingleton<GlobalEventManager>.Instance.GetTeamIdForCurrentUser();
            
            // sorting the list
            leaderboardList.Sort((x, y) => {
                // Sorts by points, highest first, and puts the player's team first among teams
                // with equal points.
                int result = y.Points.CompareTo(x.Points);

                if(result == 0 && x.TeamId != y.TeamId) {
                    if(x.TeamId == userTeamId) {
                        result = -1;
                    } else if(y.TeamId == userTeamId) {
                        result = 1;
                    }
                }
                return result;
            });
        }
        
        /// <summary>
        /// Expects the list already sorted by points, highest first; only adjacent entries are
        /// compared for ties.
        /// </summary>
        private void RankList<T>(List<T> list) where T : IGlobalEventLeaderboardType {
            int rank = 1;

            if(list.Count == 0) {
                return;
            }
            
            list[0].Rank = rank;
            
            int rankJump = 1;
            for(int i = 1; i<list.Count; i++) {
                bool arePointsTying = list[i].Points == list[i-1].Points;
                
                // When skipping, tied entries share a rank and the next distinct score jumps past
                // them: points 100, 80, 80, 50 give ranks 1, 2, 2, 4. Otherwise ranks stay dense:
                // 1, 2, 2, 3.
                if(SharedConstants.Instance.ShouldSkipRanksForTiesInGlobalEventLeaderboard) {
                    if(arePointsTying) {
                        rankJump++;
                    } else {
                        rank+=rankJump;
                        rankJump = 1;
                    }
                } else if(!arePointsTying) {
                    rank++;
                }
                
                list[i].Rank = rank;
            }
        }

        /// <summary>
        /// Rewards come from each entry's rank, so tied users get the same tier.
        /// </summary>
        private void AddRewards(List<GlobalEventLeaderboardUser> userList) {
            for(int i = 0; i < userList.Count; i++) {
                userList[i].RewardsList = GlobalEventRewards.Instance.LeaderboardRewardsForTier(userList[i].Rank);
            }
        }

        /// <summary>
        /// For each threshold, marks the last entry whose points reach it, so a bar can be drawn
        /// below that entry.
        /// </summary>
        private void AddPointDelimiterBars<T>(List<T> list, List<int> pointDelimiters) where T : IGlobalEventLeaderboardType {
            if(pointDelimiters == null || pointDelimiters.Count == 0 || list == null || list.Count == 0) {
                return;
            }
            
            // Sorts highest first in place, which reorders the caller's list, here the one from
            // SharedConstants, as well.
            pointDelimiters.Sort((x, y) => y.CompareTo(x));

            int n = 0;            // point delimiter index
            int i = 0;
            // Walks both lists in step. A delimiter is consumed as soon as the current entry falls
            // below it, and the entry above gets the bar unless it already has one. With points
            // 500, 300, 100 and delimiters 400, 200, entry 500 gets 400 and entry 300 gets 200.
            while(n < pointDelimiters.Count && i < list.Count) {
                if(list[i].Points < pointDelimiters[n]) {
                    // A delimiter above the top entry's points is dropped with no bar.
                    if(i > 0) {
                        var prevUser = list[i - 1] as IGlobalEventLeaderboardType;
                        if(prevUser.BarType == LeaderboardBarType.None) {
                            prevUser.PointDelimiter = pointDelimiters[n];
                            prevUser.BarType = LeaderboardBarType.PointDelimiter;
                        }
                    }
                    
                    n++;
                    continue;
                }

                i++;
            }

            // If the entries run out first, only the highest remaining delimiter goes on the last
            // entry, overwriting any bar it had. For example, points 500, 300 with delimiter 100
            // put the bar on the 300 entry.
            if(n < pointDelimiters.Count) {
                var lastUser = list[list.Count - 1] as IGlobalEventLeaderboardType;
                lastUser.PointDelimiter = pointDelimiters[n];
                lastUser.BarType = LeaderboardBarType.PointDelimiter;
            }
        }
    }
}
