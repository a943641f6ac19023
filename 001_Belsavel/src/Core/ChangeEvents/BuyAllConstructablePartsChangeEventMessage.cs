using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyAllConstructablePartsChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public BuyAllConstructablePartsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
