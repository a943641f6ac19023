/*
 * Read-and-write view over one event progress message. The setters and AddPoints write straight
 * into the wrapped message, so changes also appear through EventProgressMessage.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventProgress {
        private GlobalEventProgressMessage _eventProgressMessage;

        public GlobalEventProgress(GlobalEventProgressMessage eventProgressMessage) {
            _eventProgressMessage = eventProgressMessage;
        }

        public int PromotionEventId {
            get { return _eventProgressMessage.promotionEventId; }
        }

        public int BracketId {
            get { return _eventProgressMessage.bracketId; }
        }

        public int TeamId {
            get { return _eventProgressMessage.teamId; }
        }

        public long Points {
            get { return _eventProgressMessage.points; }
            set { _eventProgressMessage.points = value; }
        }

        public long RewardedPoints {
            get { return _eventProgressMessage.rewardedPoints; }
            set { _eventProgressMessage.rewardedPoints = value; }
        }

        /// <summary>
        /// Goes through the Points setter, so the message is updated.
        /// </summary>
        public void AddPoints(int amount) {
            Points += amount;
        }

        /// <summary>
        /// Adds the player's own points to the community total: 1000 community points plus 50 own
        /// points gives 1050.
        /// </summary>
        public long CommunityPoints {
            get { return _eventProgressMessage.communityPoints + _eventProgressMessage.points; }
        }

        public int Rank {
            get { return _eventProgressMessage.rank; }
        }

        public GlobalEventProgressMessage EventProgressMessage {
            get { return _eventProgressMessage; }
        }
    }
}
