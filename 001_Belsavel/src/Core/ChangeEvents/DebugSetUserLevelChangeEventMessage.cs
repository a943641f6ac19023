using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DebugSetUserLevelChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int level;

		public DebugSetUserLevelChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public DebugSetUserLevelChangeEventMessage(int level) : this()
		{
			this.level = level;
		}
	}
}
