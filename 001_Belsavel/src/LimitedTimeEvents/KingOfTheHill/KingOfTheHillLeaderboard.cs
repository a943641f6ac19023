using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    // This handles transforming the server-sent KingOfTheHillLeaderboardMessage into a client model
    // for the leaderboard.
    public class KingOfTheHillLeaderboard : GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>
    {
        public List<KingOfTheHillLeaderboardUser> _bucketedList = new List<KingOfTheHillLeaderboardUser>();
        public List<KingOfTheHillLeaderboardUser> _friendList = new List<KingOfTheHillLeaderboardUser>();
        public List<KingOfTheHillLeaderboardUser> _globalList = new List<KingOfTheHillLeaderboardUser>();

        public List<KingOfTheHillLeaderboardUser> BucketedList
        {
            get { return _bucketedList; }
        }

        public List<KingOfTheHillLeaderboardUser> FriendList
        {
            get { return _friendList; }
        }

        public List<KingOfTheHillLeaderboardUser> GlobalList
        {
            get { return _globalList; }
        }

        /// <summary>
        /// Returns the player's 1-based position in the bucketed list, or 0 when they are absent.
        /// This is the sorted position, not the tie-aware Rank, so two tied users get 1 and 2 here.
        /// </summary>
        public int BucketRankForUser(long userId)
        {
            for (int i=0; i<_bucketedList.Count; i++)
            {
                if (userId == _bucketedList[i].LeaderboardUserInfo.UserId)
                {
                    return i+1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Each list is cleared and rebuilt from Data on every call. The player's own Points are
        /// read live, so call this again after their points change to re-sort and re-rank.
        /// </summary>
        public void RankAllLists()
        {
            RankBucketedList();
            RankFriendList();
            RankGlobalList();
        }

        private void RankBucketedList()
        {
            _bucketedList.Clear();
            // Without instantiated data the lists stay empty rather than holding a lone entry for
            // the player.
            if (IsInstantiated() && HasData())
            {
                // Always add your own user, even if you put 0 points.
                SetupList(Data.bucketedList, _bucketedList, true, true);
                RankList(_bucketedList);
                AddPointDelimiterBars(_bucketedList);
            }
        }

        private void RankFriendList()
        {
            _friendList.Clear();
            if (IsInstantiated() && HasData())
            {
                // The friend list never gets delimiter bars. Because forceAddToBottom is false,
                // the player goes above others even in a 0-point tie.
                SetupList(Data.friendsList, _friendList, false, true);
                RankList(_friendList);
            }
        }

        private void RankGlobalList()
        {
            _globalList.Clear();
            if (IsInstantiated() && HasData())
            {
                // If there is no global list in the message, always add the user's 0-point result
                // to the bottom.
                bool forceAddToBottom = (Data.globalList == null || Data.globalList.values.Length == 0);
                // When the server list has entries the flag is false, so the player rises to the
                // top of any tie, a 0-point tie included.
                SetupList(Data.globalList, _globalList, true, forceAddToBottom);
                RankList(_globalList);
                AddPointDelimiterBars(_globalList);
            }
        }

        // Used to construct the user's result if they have no points and they are not in the leaderboard.
        private KingOfTheHillLeaderboardUser GetKingOfTheHillLeaderboardUserForSelf()
        {
            // Built from local state instead of server data. Points and LifetimePoints for this
            // user are read live by the user object anyway.
            var userInfo = new ForeignUserInfoMessage();
            userInfo.userId = UserInfo.Instance.Id;
            userInfo.name = UserInfo.Instance.Name;
            userInfo.fbuid = UserInfo.Instance.FacebookId;
            userInfo.level = UserInfo.Instance.Level;

            var userMessage = new KingOfTheHillLeaderboardUserMessage();
            userMessage.userInfo = userInfo;
            userMessage.points = KingOfTheHillEventManager.Instance.GetCurrentEventProgress().Points;
            userMessage.lifetimePoints = KingOfTheHillEventManager.Instance.GetUserLifetimePoints();
            var leaderboardUser = new KingOfTheHillLeaderboardUser(userMessage);
            return leaderboardUser;
        }

        /// <summary>
        /// Setups the list. The userList will be a null reference for some reason on the emualor, no in theory
        /// the server will send down empty lists at the minimum
        /// </summary>
        /// <param name="userList">User list.</param>
        /// <param name="forceAddToBottom">force the logged-in user to the bottom of a tie if they have 0 points</param>
        /// <param name="leaderboardList">Leaderboard list</param>
        /// <param name="addUserToLeaderboardIfNotPresent">If the logged-in user is not present in the list, add it.</param>
        private void SetupList(
            KingOfTheHillLeaderboardUserListMessage userList,
            List<KingOfTheHillLeaderboardUser> leaderboardList,
            bool forceAddToBottom,
            bool addUserToLeaderboardIfNotPresent)
        {
            // userInList only suppresses the synthetic self entry. Every server row is kept.
            bool userInList = false;
            // The server may not send a complete userList, make sure we check for that
            for (int i = 0; userList != null && i < userList.values.Length; i++)
            {
                var user = new KingOfTheHillLeaderboardUser(userList.values[i]);
                if (user.LeaderboardUserInfo.UserId == UserInfo.Instance.Id)
                {
                    userInList = true;
                }
                leaderboardList.Add(user);
            }

            if (!userInList) {
                if (addUserToLeaderboardIfNotPresent) {
                    var user = GetKingOfTheHillLeaderboardUserForSelf();
                    if (user != null) {
                        leaderboardList.Add(user);
                    }
                }
            }

            // Sort list in descending order by points. If points is the same,
            // the logged-in user is moved to the top of the tie.
            leaderboardList.Sort(( KingOfTheHillLeaderboardUser x, KingOfTheHillLeaderboardUser y) => {
                // A tie is decided only when exactly one side is the logged-in player. They go
                // above the other user, or below when they have 0 points and forceAddToBottom is
                // set. List.Sort is not stable, so ties between two other users have no fixed
                // order.
                int compareVal = y.Points.CompareTo(x.Points);
                if (compareVal == 0 && x.LeaderboardUserInfo.UserId != y.LeaderboardUserInfo.UserId) {
                    if (x.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
                        compareVal = (x.Points == 0 && forceAddToBottom) ? 1 : -1;
                    } else if (y.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
                        compareVal = (y.Points == 0 && forceAddToBottom) ? -1 : 1;
                    }
                }
                return compareVal;
            });
        }

        /// <summary>
        /// Assigns Rank by points in list order. Example with points 50, 40, 40, 30: skipping ranks
        /// gives 1, 2, 2, 4, and dense ranking gives 1, 2, 2, 3.
        /// </summary>
        private void RankList(List<KingOfTheHillLeaderboardUser> userList)
        {
            int rank = 1;
            if (userList.Count == 0)
                return;

            userList[0].Rank = rank;
            int numTieInterchange = 1;
            for (int i=1; i<userList.Count; i++)
            {
                var tie = (userList[i].Points == userList[i-1].Points);
                if (SharedConstants.Instance.ShouldSkipRanksForTiesInKingOfTheHillLeaderboard)
                {
                    if (tie)
                    {
                        // numTieInterchange counts the entries sharing the current rank, so the
                        // next distinct score jumps past all of them.
                        numTieInterchange++;
                    }
                    else
                    {
                        rank += numTieInterchange;
                        numTieInterchange = 1;
                    }
                }
                else
                {
                    if (!tie)
                    {
                        rank++;
                    }
                }
                userList[i].Rank = rank;
            }
        }


        /// <summary>
        /// Marks the last user at or above each threshold with a PointDelimiter bar. Example with
        /// thresholds 100 and 50 and points 120, 80, 30: user 120 gets the 100 bar and user 80 gets
        /// the 50 bar.
        /// </summary>
        private void AddPointDelimiterBars(List<KingOfTheHillLeaderboardUser> userList)
        {
            var pointDelimiters = SharedConstants.Instance.KingOfTheHillLeaderboardPointDelimiters;
            if (pointDelimiters == null || pointDelimiters.Count == 0 || userList == null || userList.Count == 0)
            {
                return;
            } else
            {
                // Sort point delimiters in descending order
                pointDelimiters.Sort(( int x, int y) => y.CompareTo(x) );

                // The sort above is in place, so the list held by SharedConstants is left in
                // descending order.
                var pdIndex = 0;
                var userIndex = 0;
                while (pdIndex < pointDelimiters.Count && userIndex < userList.Count)
                {
                    if (userList[userIndex].Points >= pointDelimiters[pdIndex])
                    {
                        // Advance to the next user
                        userIndex++;
                    } else
                    {
                        // Draw the pd bar above the current user
                        if (userIndex > 0) // userIndex should be at minimum 1
                        {
                            var userToDelim = userList[userIndex-1];
                            // A user who already has a bar keeps the first, higher threshold. A
                            // threshold above the top user's points gets no bar, because userIndex
                            // is still 0.
                            if (userToDelim.BarType == LeaderboardBarType.None)
                            {
                                userToDelim.PointDelimiter = pointDelimiters[pdIndex];
                                userToDelim.BarType = LeaderboardBarType.PointDelimiter;
                            }
                        }
                        // Advance to the next point delimiter, check if the user at userIndex passes it
                        pdIndex++;
                    }
                }
                // Reached only when every user meets the current threshold. The last user takes it
                // even if they already hold a bar, and any lower thresholds are dropped.
                if (pdIndex < pointDelimiters.Count)
                {
                    // Add a point delimiter bar at the bottom of the list.
                    var userToDelim = userList[userList.Count - 1];
                    userToDelim.PointDelimiter = pointDelimiters[pdIndex];
                    userToDelim.BarType = LeaderboardBarType.PointDelimiter;
                }
            }
        }
    }
}
