using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LocalNotificationsScheduledChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public StringToIntDictionaryMessage notifications;

		public LocalNotificationsScheduledChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
