using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyAllItemsChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public BuyAllItemsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
