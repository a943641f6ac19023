/*
 * Holds one player's standing in a global event: the event, bracket and team ids, three point
 * totals and a rank.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventProgressMessage : ProtobufMessage
	{
		public int promotionEventId;
		public int bracketId;
		public int teamId;
		public long points;
		public long rewardedPoints;
		public long communityPoints;
		public int rank;
	}
}
