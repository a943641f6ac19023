/*
 * Change event with no payload of its own: the constructor creates ChangeEventMessage, and
 * IChangeEvent returns that same public field.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventIntroDialogSeenChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public ReplayEventIntroDialogSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
