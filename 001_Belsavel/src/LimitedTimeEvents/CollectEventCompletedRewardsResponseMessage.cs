/*
 * Carries only the event id for a completed-rewards collection reply.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class CollectEventCompletedRewardsResponseMessage : ProtobufMessage
	{
		public int eventId;
	}
}
