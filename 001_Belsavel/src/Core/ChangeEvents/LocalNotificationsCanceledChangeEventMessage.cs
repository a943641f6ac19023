using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LocalNotificationsCanceledChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public LocalNotificationsCanceledChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
