/*
 * Wraps one global event leaderboard entry. The user info is built once in the constructor, while
 * Points reads the message on each call. A null message throws in the constructor.
 */
using Belsavel.Social;


namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventUser
    {
        protected GlobalEventLeaderboardUserMessage _userMessage;
        private ForeignUserInfo _foreignUserInfo;

        public GlobalEventUser(GlobalEventLeaderboardUserMessage message) : base()
        {
            _userMessage = message;
            _foreignUserInfo = new ForeignUserInfo(message.userInfo);
        }


        public ForeignUserInfo LeaderboardUserInfo { get { return _foreignUserInfo; } }
        public virtual long Points { get { return _userMessage.points; } }
    }
}
