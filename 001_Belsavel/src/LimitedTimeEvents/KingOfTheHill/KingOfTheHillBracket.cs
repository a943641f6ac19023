/*
 * Wraps a King of the Hill bracket message. The ids, the rewards for taking and losing the throne,
 * the dethronement intervals and the rank-banded leaderboard rewards are read into fields once in
 * the constructor. The current king, the recent kings and the enthronement time are read and
 * written directly on the kept message. Reward getters hand the stored item lists to
 * KingOfTheHillEventManager, which builds IReward lists on every call.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillBracket
    {
        private KingOfTheHillBracketMessage _bracketMessage;
        private long _id;
        private int _promotionEventId;
        private PuzzleItemRewardListMessage _enthronementRewards;
        private PuzzleItemRewardListMessage _dethronementRewards;
        /// <summary>
        /// Never null, because an absent list is replaced by an empty one. When present, the
        /// message's own list is kept by reference.
        /// </summary>
        private List<int> _dethronementIntervals;
        private Dictionary<int, PuzzleItemRewardListMessage> _leaderboardRewards;
        /// <summary>
        /// Ascending keys of _leaderboardRewards, used as upper bounds of rank bands.
        /// </summary>
        private List<int> _leaderboardRanks;

        public KingOfTheHillBracket(KingOfTheHillBracketMessage bracketMessage)
        {
            _bracketMessage = bracketMessage;
            _id = bracketMessage.id;
            _promotionEventId = bracketMessage.promotionEventId;
            _enthronementRewards = bracketMessage.enthronementRewards;
            _dethronementRewards = bracketMessage.dethronementRewards;
            if (bracketMessage.dethronementIntervals != null)
            {
                _dethronementIntervals = bracketMessage.dethronementIntervals;
            }
            else
            {
                _dethronementIntervals = new List<int>();
            }

            _leaderboardRewards = new Dictionary<int, PuzzleItemRewardListMessage>();
            _leaderboardRanks = new List<int>();
            // Without leaderboard rewards both collections stay empty, and every rank lookup
            // returns null.
            if(bracketMessage.leaderboardRewards != null)
            {
                foreach (int leaderboardKey in bracketMessage.leaderboardRewards.data.Keys)
                {
                    PuzzleItemRewardListMessage itemList = bracketMessage.leaderboardRewards.data[leaderboardKey];
                    _leaderboardRanks.Add(leaderboardKey);
                    _leaderboardRewards.Add(leaderboardKey, itemList);
                }
                _leaderboardRanks.Sort();
            }

        }

        public long Id
        {
            get
            {
                return _id;
            }
        }

        public int PromotionEventId
        {
            get
            {
                return _promotionEventId;
            }
        }

        public ForeignUserInfo CurrentKingUserInfo
        {
            get
            {
                // Builds a new wrapper on every get.
                return new ForeignUserInfo(_bracketMessage.currentKingUserInfo);
            }
            set
            {
                if (value != null)
                {
                    _bracketMessage.currentKingUserInfo = value.Message();
                }
                else
                {
                    // Null clears the king by storing an empty user info message instead of null,
                    // so the getter still has a message to wrap.
                    _bracketMessage.currentKingUserInfo = new ForeignUserInfoMessage();
                }
            }
        }

        public List<ForeignUserInfo> RecentKingUserInfos
        {
            get
            {
                List<ForeignUserInfo> result = new List<ForeignUserInfo>();
                if (_bracketMessage.recentKingUserInfos != null)
                {
                    for (int i = 0; i < _bracketMessage.recentKingUserInfos.Count; i++)
                    {
                        result.Add(new ForeignUserInfo(_bracketMessage.recentKingUserInfos[i]));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Inserts at index 0 so the newest king comes first. There is no limit on the list's
        /// length and no check for duplicates.
        /// </summary>
        public void InsertRecentKingUserInfo(ForeignUserInfo userInfo)
        {
            if (_bracketMessage.recentKingUserInfos == null)
            {
                _bracketMessage.recentKingUserInfos = new List<ForeignUserInfoMessage>();
            }
            _bracketMessage.recentKingUserInfos.Insert(0, userInfo.Message());
        }

        public long EnthronementTime
        {
            get
            {
                return _bracketMessage.enthronementTime;
            }
            set
            {
                _bracketMessage.enthronementTime = value;
            }
        }

        public List<IReward> EnthronementRewards
        {
            get
            {
                return KingOfTheHillEventManager.Instance.CreateItemRewardList(_enthronementRewards, true, null);
            }
        }

        public List<IReward> DethronementRewards
        {
            get
            {
                // Unlike the enthronement rewards, these pass the manager's DethronementQuantities
                // as the last argument.
                return KingOfTheHillEventManager.Instance.CreateItemRewardList(_dethronementRewards, true, KingOfTheHillEventManager.Instance.DethronementQuantities());
            }
        }

        public List<int> DethronementIntervals
        {
            get
            {
                return _dethronementIntervals;
            }
        }

        /// <summary>
        /// Returns the internal list itself. LeaderboardRewardsForRank depends on its sorted order,
        /// so callers must not reorder or change it.
        /// </summary>
        public List<int> LeaderboardRanks
        {
            get
            {
                return _leaderboardRanks;
            }
        }

        /// <summary>
        /// Uses the smallest rank key that is at least rank. Example: keys 1, 3 and 10 with rank 5
        /// use key 10. A rank of 11, or an empty table, returns null rather than the empty list
        /// that GlobalEventRewards returns.
        /// </summary>
        public List<IReward> LeaderboardRewardsForRank(int rank)
        {
            int rankIndex = 0;
            for(; rankIndex < _leaderboardRanks.Count; ++rankIndex) {
                if (rank <= _leaderboardRanks[rankIndex])
                {
                    break;
                }
            }

            if (rankIndex < _leaderboardRanks.Count)
            {
                return KingOfTheHillEventManager.Instance.CreateItemRewardList(_leaderboardRewards[_leaderboardRanks[rankIndex]], false, null);
            }

            return null;
        }
    }
}
