/*
 * Change event with two public strings, key and value, set by no constructor and null until
 * assigned; ChangeEventMessage is created on construction.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class TrackerChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public string key;
		public string value;

		public TrackerChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
