/*
 * Holds one player's King of the Hill progress: bracket, world, points, last level beaten, a
 * dialog flag, the throne times and who dethroned them.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillEventProgressMessage : ProtobufMessage
	{
		public int promotionEventId;
		public int bracketId;
		public int worldId;
		public int points;
		public int lastBeatenLevel;
		public int dialogSeenFlag;
		public long enthronementTime;
		public long dethronementTime;
		public ForeignUserInfoMessage dethronedByUserInfo;
	}
}
