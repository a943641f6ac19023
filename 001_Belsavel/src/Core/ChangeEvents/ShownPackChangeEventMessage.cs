/*
 * Change event with packId and seenTime set only by assignment; the constructor fills just
 * ChangeEventMessage, exposed through IChangeEvent.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ShownPackChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public int packId;
		public long seenTime;

		public ShownPackChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
