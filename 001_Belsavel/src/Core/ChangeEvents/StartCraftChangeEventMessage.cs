using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class StartCraftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public StartCraftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
