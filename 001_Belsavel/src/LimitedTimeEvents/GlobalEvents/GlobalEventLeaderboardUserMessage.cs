/*
 * Pairs a foreign user's info message with that user's point total, stored as a long.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventLeaderboardUserMessage : ProtobufMessage
	{
		public ForeignUserInfoMessage userInfo;
		public long points;
	}
}
