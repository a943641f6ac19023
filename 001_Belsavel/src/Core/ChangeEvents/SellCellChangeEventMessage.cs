using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SellCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public SellCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
