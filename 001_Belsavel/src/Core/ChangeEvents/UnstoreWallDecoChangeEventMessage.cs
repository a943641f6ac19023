using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class UnstoreWallDecoChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public UnstoreWallDecoChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
