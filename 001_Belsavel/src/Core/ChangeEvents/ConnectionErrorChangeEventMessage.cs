using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ConnectionErrorChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public string logEventName;

		public ConnectionErrorChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public ConnectionErrorChangeEventMessage(string logEventName) : this()
		{
			this.logEventName = logEventName;
		}
	}
}
