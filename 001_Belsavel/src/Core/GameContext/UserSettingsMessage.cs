/*
 * Protobuf message nesting the sound and notification settings messages; both fields stay null
 * until assigned.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class UserSettingsMessage : ProtobufMessage
	{
		public SoundSettingsMessage soundSettings;
		public NotificationSettingsMessage notificationSettings;
	}
}
