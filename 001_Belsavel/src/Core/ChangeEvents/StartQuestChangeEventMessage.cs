using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class StartQuestChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public StartQuestChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
