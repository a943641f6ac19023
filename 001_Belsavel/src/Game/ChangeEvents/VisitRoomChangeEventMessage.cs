/*
 * Change event recording a visit to a room; the id constructor chains to the parameterless one,
 * which creates the base change-event record.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class VisitRoomChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public VisitRoomChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public VisitRoomChangeEventMessage(int roomId) : this()
		{
			this.roomId = roomId;
		}
	}
}
