using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items.ChangeEvents
{
	public class GrantScheduledItemChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public GrantScheduledItemChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
