using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SendClientPuzzleInventoryStateChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public SendClientPuzzleInventoryStateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
