/*
 * Carries a string-to-int notifications map, which starts null. Only the ChangeEventMessage is
 * created by the constructor, so the map must be assigned separately.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LocalNotificationsScheduledChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public StringToIntDictionaryMessage notifications;

		public LocalNotificationsScheduledChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
