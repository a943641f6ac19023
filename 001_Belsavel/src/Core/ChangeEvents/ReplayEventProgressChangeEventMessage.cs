/*
 * Change event with no payload of its own: the constructor creates ChangeEventMessage, and
 * IChangeEvent returns that same public field.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventProgressChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public ReplayEventProgressChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
