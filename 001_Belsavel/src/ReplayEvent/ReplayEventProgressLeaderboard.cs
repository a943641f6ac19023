/*
 * Builds three ranked leaderboards (friends, league bucket and hall of fame) from the message this
 * model holds. Each builder clears its list, wraps every entry in a new
 * ReplayEventLeaderboardUser, sorts by progress highest first and assigns dense ranks through
 * RankList. In the friend and bucket lists, the current user's progress is replaced by the locally
 * cached progress for the current replay event. After ranking, the bucket list is also marked with
 * promotion and demotion bars.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.ReplayEvent
{
    public class ReplayEventProgressLeaderboard : GameContextModel<ReplayEventProgressLeaderboardMessage, ReplayEventProgressLeaderboard>
    {
        /// <summary>
        /// The same List instances are cleared and refilled on every ranking pass, so anyone
        /// holding a reference sees the new contents.
        /// </summary>
        public List<ReplayEventLeaderboardUser> _friendList = new List<ReplayEventLeaderboardUser>();
        public List<ReplayEventLeaderboardUser> _bucketedList = new List<ReplayEventLeaderboardUser>();
        public List<ReplayEventLeaderboardUser> _hallOfFameList = new List<ReplayEventLeaderboardUser>();

        public List<ReplayEventLeaderboardUser> FriendList
        {
            get { return _friendList; }
        }

        public List<ReplayEventLeaderboardUser> BucketedList
        {
            get { return _bucketedList; }
        }

        public List<ReplayEventLeaderboardUser> HallOfFameList
        {
            get { return _hallOfFameList; }
        }

        /// <summary>
        /// Rebuilds all three lists from the current Data; each builder clears first, so repeated
        /// calls do not accumulate entries.
        /// </summary>
        public void RankAllLists()
        {
            RankFriendList();
            RankBucketedList();
            RankHallOfFameList();
        }

        //Build/cache & sort the Friend list.
        private void RankFriendList()
        {
            _friendList.Clear();
            // With no data or no friends message the list stays empty and the block below is
            // skipped, so the current user is added only when at least one friend entry exists.
            if (HasData() && Data.friendsList != null)
            {
                for (int i = 0; i < Data.friendsList.values.Length; i++)
                {
                    ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.friendsList.values[i]);
                    _friendList.Add(user);
                }
            }

            if (_friendList.Count != 0)
            {
                // Add my latest score to the list, since the bucketedList will have my latest score whereas
                // the friendList will always have my initial score at time of being leaderboarded.
                if (Data.bucketedList != null)
                {
                    IReplayEvent epoch = ReplayEventManager.Instance.GetCurrentReplayEvent();
                    // Each bucket entry whose userId equals the current user's id is appended with
                    // its progress replaced by the cached progress, cast to int.
                    for (int i = 0; i < Data.bucketedList.values.Length; i++)
                    {
                        if (Data.bucketedList.values[i].userId == UserInfo.Instance.Id)
                        {
                            ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.bucketedList.values[i]);
                            user.userMessage.progress = (int) ReplayEventManager.Instance.GetCachedReplayEventProgress(epoch);
                            _friendList.Add(user);
                        }
                    }
                }

                // Sorting ascending and then reversing puts the highest progress first; List.Sort
                // is not stable, so users with equal progress have no fixed order.
                _friendList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y)
                {
                    return x.userMessage.progress.CompareTo(y.userMessage.progress);
                });
                _friendList.Reverse();

                RankList(_friendList);
            }
        }

        //Builds/caches a ranked version of the list provided.
        private void RankList(List<ReplayEventLeaderboardUser> userList)
        {
            // Gives dense ranks to a list already sorted by descending progress. Progress 90, 90,
            // 70, 50 gives ranks 1, 1, 2, 3, with no gap after a tie; an empty list is left
            // untouched.
            int rank = 1;
            if (userList.Count == 0)
            {
                return;
            }
            userList[0].rank = rank;
            for (int i = 1; i < userList.Count; i++)
            {
                if (userList[i].userMessage.progress != userList[i-1].userMessage.progress)
                {
                    //Only increment the rank count if the previous user has a different score than the current user.
                    rank += 1;
                }
                userList[i].rank = rank;
            }
        }

        //Build/cache & sort the Bucketed list by score, with the latest cached score of the user.
        private void RankBucketedList()
        {
            _bucketedList.Clear();
            if (HasData() && Data.bucketedList != null)
            {
                IReplayEvent currentReplayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();

                for (int i = 0; i < Data.bucketedList.values.Length; i++)
                {
                    ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.bucketedList.values[i]);
                    if (Data.bucketedList.values[i].userId == UserInfo.Instance.Id)
                    {
                        user.userMessage.progress = (int) ReplayEventManager.Instance.GetCachedReplayEventProgress(currentReplayEvent);
                    }
                    _bucketedList.Add(user);
                }

                _bucketedList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y)
                {
                    return x.userMessage.progress.CompareTo(y.userMessage.progress);
                });
                _bucketedList.Reverse();

                RankList(_bucketedList);

                // Zone bars read the ranks just assigned, so this must run after RankList.
                AddZoneBar();
            }
        }

        //Iterate through bucketed list and determine where the promotion and demotion zones end, then set the barType to a corresponding one.
        private void AddZoneBar()
        {
            if (_bucketedList.Count == 0)
            {
                return;
            }

            //Grab leagues and promotion/demotion ranks of the user.
            int userLeague = _bucketedList[0].userMessage.league;
            int leaguePromotionScore = Belsavel.Core.GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.ReplayEventPromotions
                .GetValueOrDefault(userLeague);
            int leagueDemotionScore = Belsavel.Core.GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.ReplayEventDemotions
                .GetValueOrDefault(userLeague);

            //Iterate through list and assign barType depending on user league, promote and demote ranks.
            for (int i = 0; i < _bucketedList.Count; i++)
            {
                // Promotion marks the last entry ranked below the promotion value: either the
                // entry whose next neighbour has exactly that rank, or the final entry. With value
                // 4 and ranks 1, 2, 3, 4, 5, the entry ranked 3 is marked; a value of 1 or less
                // marks nobody, since ranks start at 1.
                if (_bucketedList[i].rank < leaguePromotionScore)
                {
                    if (i == _bucketedList.Count - 1)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Promotion;
                        continue;
                    } else if (_bucketedList[i + 1].rank == leaguePromotionScore)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Promotion;
                        continue;
                    }
                }

                // Demotion marks the last entry holding the demotion rank, the one followed by a
                // higher rank number, and the loop then stops. With value 8 and ranks 8, 8, 9, the
                // second 8 is marked; nothing is marked if the final entry holds that rank.
                if (_bucketedList[i].rank == leagueDemotionScore)
                {
                    if (i == _bucketedList.Count - 1)
                    {
                        //No more users to iterate through.
                        break;
                    }

                    if (_bucketedList[i + 1].rank > leagueDemotionScore)
                    {
                        _bucketedList[i].barType = LeaderboardBarType.Demotion;
                        break;
                    }
                }
            }
        }

        //Build/cache & sort the HallOfFame list.
        private void RankHallOfFameList()
        {
            // Hall of fame entries keep the progress from the server; no current-user adjustment
            // is made here.
            _hallOfFameList.Clear();
            if (HasData() && Data.hallOfFameList != null)
            {
                for (int i = 0; i < Data.hallOfFameList.values.Length; i++)
                {
                    ReplayEventLeaderboardUser user = new ReplayEventLeaderboardUser(Data.hallOfFameList.values[i]);
                    _hallOfFameList.Add(user);
                }

                _hallOfFameList.Sort(delegate(ReplayEventLeaderboardUser x, ReplayEventLeaderboardUser y)
                {
                    return x.userMessage.progress.CompareTo(y.userMessage.progress);
                });
                _hallOfFameList.Reverse();

                RankList(_hallOfFameList);
            }
        }
    }
}
