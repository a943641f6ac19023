/*
 * Carries a target level. The int constructor chains through this(), so the ChangeEventMessage is
 * created first and level is set afterwards. Without the chain the message would stay null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DebugSetUserLevelChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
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
