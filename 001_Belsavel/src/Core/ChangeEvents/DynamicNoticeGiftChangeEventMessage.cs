using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DynamicNoticeGiftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public DynamicNoticeGiftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
