using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class StoreWallDecoChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public StoreWallDecoChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
