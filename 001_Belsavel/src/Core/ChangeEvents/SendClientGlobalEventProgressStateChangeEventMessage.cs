/*
 * Change event carrying a GlobalEventProgressMessage; the filling constructor chains to the
 * parameterless one, which creates ChangeEventMessage, and then stores the payload.
 */
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Core.ChangeEvents
{
	public class SendClientGlobalEventProgressStateChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage globalEventProgress;

		public SendClientGlobalEventProgressStateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public SendClientGlobalEventProgressStateChangeEventMessage(GlobalEventProgressMessage globalEventProgress) : this()
		{
			// The reference is stored without copying, so the caller's later changes to that
			// message are visible here.
			this.globalEventProgress = globalEventProgress;
		}
	}
}
