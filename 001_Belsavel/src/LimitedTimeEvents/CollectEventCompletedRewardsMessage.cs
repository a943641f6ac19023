using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class CollectEventCompletedRewardsMessage : ProtobufMessage
	{
		public int eventId;
	}
}
