/*
 * Wraps one server leaderboard entry together with the rank, point delimiter and bar type that
 * KingOfTheHillLeaderboard assigns after sorting. Points and lifetime points for the logged-in
 * user come live from KingOfTheHillEventManager, so that user's row follows local progress instead
 * of the server snapshot.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillLeaderboardUser
    {
        KingOfTheHillLeaderboardUserMessage _userMessage;
        ForeignUserInfo _foreignUserInfo;
        int _rank;
        int _pointDelimiter;
        LeaderboardBarType _barType;

        public KingOfTheHillLeaderboardUser(KingOfTheHillLeaderboardUserMessage message)
        {
            _userMessage = message;
            _foreignUserInfo = new ForeignUserInfo(message.userInfo);
            // Every row starts with no bar; AddPointDelimiterBars only sets a delimiter on a row
            // whose bar is still None.
            _barType = LeaderboardBarType.None;
        }

        public ForeignUserInfo LeaderboardUserInfo
        {
            get { return _foreignUserInfo; }
        }

        public int Points
        {
            get {
                // The id is checked on every read, so sorting and ranking use the current event
                // points for the logged-in user.
                if (_foreignUserInfo.UserId == UserInfo.Instance.Id) {
                    return KingOfTheHillEventManager.Instance.GetCurrentEventProgress().Points;
                }
                return _userMessage.points;
            }
        }

        public int LifetimePoints
        {
            get {
                if (_foreignUserInfo.UserId == UserInfo.Instance.Id) {
                    return KingOfTheHillEventManager.Instance.GetUserLifetimePoints();
                }
                return _userMessage.lifetimePoints;
            }
        }

        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        public int PointDelimiter
        {
            get { return _pointDelimiter; }
            set { _pointDelimiter = value; }
        }

        public LeaderboardBarType BarType
        {
            get { return _barType; }
            set { _barType = value; }
        }
    }
}
