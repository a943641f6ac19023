using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class EventStateFinishedChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }
		public int eventId;
		public int eventDialogSeenState;

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public EventStateFinishedChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public EventStateFinishedChangeEventMessage(int eventId, int eventDialogSeenState) : this()
		{
			this.eventId = eventId;
			this.eventDialogSeenState = eventDialogSeenState;
		}
	}
}
