using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class QuestCompleteChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public QuestCompleteChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
