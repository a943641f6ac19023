/*
 * Change event with no payload of its own: the constructor creates ChangeEventMessage, and the
 * explicit IChangeEvent property returns that same public field.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventGainInitialProgressBonusChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public ReplayEventGainInitialProgressBonusChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
