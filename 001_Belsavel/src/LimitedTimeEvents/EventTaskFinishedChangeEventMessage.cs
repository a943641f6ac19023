using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents
{
	public class EventTaskFinishedChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }
		public int eventId;
		public int taskIndex;

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public EventTaskFinishedChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
