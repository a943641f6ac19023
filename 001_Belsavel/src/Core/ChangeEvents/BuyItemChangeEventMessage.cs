using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyItemChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public BuyItemChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
