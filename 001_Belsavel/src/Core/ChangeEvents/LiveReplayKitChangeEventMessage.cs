using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LiveReplayKitChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public LiveReplayKitChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
