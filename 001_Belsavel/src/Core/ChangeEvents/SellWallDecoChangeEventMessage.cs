using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SellWallDecoChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public SellWallDecoChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
