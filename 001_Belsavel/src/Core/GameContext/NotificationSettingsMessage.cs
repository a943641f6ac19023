/*
 * Plain protobuf message holding one bool flag, false until set.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class NotificationSettingsMessage : ProtobufMessage
	{
		public bool isAllLocalNotificationEnabled;
	}
}
