/*
 * Holds a task's id and its type code as plain ints.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventTaskMessage : ProtobufMessage
	{
		public int taskId;
		public int taskType;
	}
}
