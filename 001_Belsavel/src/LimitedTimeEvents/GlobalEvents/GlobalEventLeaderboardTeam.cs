/*
 * Wraps one team row from the leaderboard message. It adds the rank and bar state that
 * GlobalEventLeaderboard fills in, plus a list of ticker users built once from the message.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventLeaderboardTeam : IGlobalEventLeaderboardType {
        private GlobalEventLeaderboardTeamMessage _teamMessage;

        private int _rank;
        private int _pointDelimiter;
        private LeaderboardBarType _barType;
        /// <summary>
        /// Null until a caller assigns RewardsList.
        /// </summary>
        private List<IReward> _rewards;
        private List<GlobalEventUser> _tickerList;
        
        public GlobalEventLeaderboardTeam(GlobalEventLeaderboardTeamMessage message) {
            _teamMessage = message;
            _barType = LeaderboardBarType.None;

            _tickerList = new List<GlobalEventUser>();
            // A null ticker leaves the list empty rather than null.
            for(int i = 0; message.ticker != null && i < message.ticker.values.Length; i++) {
                _tickerList.Add(new GlobalEventUser(message.ticker.values[i]));
            }
        }

        public int TeamId {
            get { return _teamMessage.teamId; }
        }

        public string Name {
            get { return _teamMessage.name; }
        }

        public string TeamColor {
            get { return _teamMessage.teamColor; }
        }

        /// <summary>
        /// Recomputed on every read. For the team recorded in the current progress, the player's
        /// own progress points are added to the server total: 4000 from the server plus 150 local
        /// gives 4150. Other teams return the server value.
        /// </summary>
        public long Points {
            get { 
                var progress = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress();
                if(TeamId == progress.TeamId) {
                    return _teamMessage.points + progress.Points;
                }
                return _teamMessage.points; 
            }
        }

        public int Rank {
            get { return _rank; }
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

        public List<GlobalEventUser> TickerList {
            get { return _tickerList; }
        }
    }
}
