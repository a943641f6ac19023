using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class UnstoreCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public UnstoreCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
