using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class QuestTaskChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public QuestTaskChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
