using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DiscardStoredItemChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public DiscardStoredItemChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
