using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class UsedSpaceTrackingChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public UsedSpaceTrackingChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
