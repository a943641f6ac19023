/*
 * Carries a notification settings message, which is null until assigned.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class NotificationSettingsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public Belsavel.Core.GameContext.NotificationSettingsMessage notificationSettings;

		public NotificationSettingsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Chains through this(), so the ChangeEventMessage is created first and the settings are
		/// stored after it. The settings object is kept by reference, not copied, so later changes
		/// to it show through this event. Without the chain the ChangeEventMessage would be left
		/// null.
		/// </summary>
		public NotificationSettingsChangeEventMessage(NotificationSettingsMessage notificationSettings) : this()
		{
			this.notificationSettings = notificationSettings;
		}
	}
}
