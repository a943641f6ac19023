using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SendClientPuzzleInventoryStateChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public SendClientPuzzleInventoryStateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
