/*
 * Leaderboard row for a single user. It inherits the server data and points from GlobalEventUser
 * and stores the rank, bar, reward and last-entry state that GlobalEventLeaderboard assigns.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventLeaderboardUser : GlobalEventUser, IGlobalEventLeaderboardType, IGlobalEventLeaderboardUser  {
        private int _rank;
        private int _pointDelimiter;
        private LeaderboardBarType _barType;
        private List<IReward> _rewards;
        private bool _isLast;

        public GlobalEventLeaderboardUser(GlobalEventLeaderboardUserMessage message)
            :base(message) {
            _barType = LeaderboardBarType.None;
        }

        public override long Points {
            get {
                return base.Points;
            }
        }

        /// <summary>
        /// For the player's own row, when it is marked last, a larger rank from the current
        /// progress wins over the locally computed one. For example, a stored rank of 12 with a
        /// progress rank of 340 reads as 340.
        /// </summary>
        public int Rank {
            get { 
                if(LeaderboardUserInfo.UserId == UserInfo.Instance.Id && IsLast && ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Rank > _rank) {
                    return ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Rank;
                }

                return _rank; 
            }
            set { _rank = value; }
        }

        public int PointDelimiter {
            get { return _pointDelimiter; }
            set { _pointDelimiter = value; }
        }

        public LeaderboardBarType BarType {
            get { return _barType; }
            set { _barType = value; }
        }

        public List<IReward> RewardsList {
            get { return _rewards; }
            set { _rewards = value; }
        }

        public bool IsLast {
            get { return _isLast; }
            set { _isLast = value; }
        }
        
        /// <summary>
        /// Explicit interface member that forwards to the inherited LeaderboardUserInfo.
        /// </summary>
        ForeignUserInfo IGlobalEventLeaderboardUser.LeaderboardUserInfo {
            get { return LeaderboardUserInfo; }
        }
    }
}
