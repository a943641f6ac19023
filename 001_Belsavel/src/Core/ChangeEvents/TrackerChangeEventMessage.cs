using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class TrackerChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public string key;
		public string value;

		public TrackerChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
