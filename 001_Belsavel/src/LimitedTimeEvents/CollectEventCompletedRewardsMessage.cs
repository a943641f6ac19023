/*
 * A request to collect an event's completed rewards. The explicit IAPIRequest property reads and
 * writes the public RequestMessage field, which shares its name.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class CollectEventCompletedRewardsMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;
		public int eventId;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
