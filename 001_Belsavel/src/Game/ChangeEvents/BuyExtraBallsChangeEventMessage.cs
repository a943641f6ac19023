/*
 * Change event sent when extra balls are bought in a room, with a prompt count. The value
 * constructor chains to this(), so the base change-event record is created before the fields are
 * set.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class BuyExtraBallsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int promptCount;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyExtraBallsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public BuyExtraBallsChangeEventMessage(int roomId, int promptCount) : this()
		{
			this.roomId = roomId;
			this.promptCount = promptCount;
		}
	}
}
