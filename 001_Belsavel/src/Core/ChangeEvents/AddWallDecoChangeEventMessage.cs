using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class AddWallDecoChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public AddWallDecoChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
