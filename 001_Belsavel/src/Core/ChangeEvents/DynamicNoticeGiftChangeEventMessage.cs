/*
 * The ChangeEventMessage is created in the constructor, so a new event hands a non-null message to
 * IChangeEvent readers.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DynamicNoticeGiftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public DynamicNoticeGiftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
