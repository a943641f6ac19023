using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class AddCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public AddCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
