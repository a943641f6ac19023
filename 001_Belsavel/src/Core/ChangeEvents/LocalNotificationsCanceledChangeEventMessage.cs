/*
 * A new instance builds its own ChangeEventMessage in the constructor, so the IChangeEvent getter
 * returns that object on a fresh event.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LocalNotificationsCanceledChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public LocalNotificationsCanceledChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
