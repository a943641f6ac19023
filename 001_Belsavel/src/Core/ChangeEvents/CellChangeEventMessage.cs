using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class CellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public CellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
