using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyAndStoreItemChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public BuyAndStoreItemChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
