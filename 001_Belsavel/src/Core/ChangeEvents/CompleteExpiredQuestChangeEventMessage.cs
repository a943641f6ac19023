using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class CompleteExpiredQuestChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public CompleteExpiredQuestChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
