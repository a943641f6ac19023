using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class StoreCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public StoreCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
