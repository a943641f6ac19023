/*
 * Describes one limited time event: id, type code, start and end times, minimum level and
 * almost-expired threshold, all stored as int.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventMessage : ProtobufMessage
	{
		public int eventId;
		public int eventType;
		public int startTime;
		public int endTime;
		public int minLevel;
		public int almostExpiredThreshold;
	}
}
