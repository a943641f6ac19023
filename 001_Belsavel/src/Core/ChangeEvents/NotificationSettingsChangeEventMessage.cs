using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class NotificationSettingsChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public Belsavel.Core.GameContext.NotificationSettingsMessage notificationSettings;

		public NotificationSettingsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public NotificationSettingsChangeEventMessage(NotificationSettingsMessage notificationSettings) : this()
		{
			this.notificationSettings = notificationSettings;
		}
	}
}
