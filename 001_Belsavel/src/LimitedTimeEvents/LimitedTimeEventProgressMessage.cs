/*
 * Holds a player's progress in one event: the current task id, plus a dialog-seen time and flag.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventProgressMessage : ProtobufMessage
	{
		public int eventId;
		public int currentTaskId;
		public int lastEventDialogSeenTime;
		public int eventDialogSeenFlag;
	}
}
