using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventProgressChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public ReplayEventProgressChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
