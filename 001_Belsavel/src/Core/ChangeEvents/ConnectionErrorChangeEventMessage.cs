/*
 * Carries a log event name along with the change event data. The string constructor chains to the
 * parameterless one through this(), so the ChangeEventMessage is created before logEventName is
 * set. Removing that chain would leave the message null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ConnectionErrorChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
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
