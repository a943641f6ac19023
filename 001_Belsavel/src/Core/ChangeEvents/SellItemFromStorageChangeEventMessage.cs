using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SellItemFromStorageChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public SellItemFromStorageChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
