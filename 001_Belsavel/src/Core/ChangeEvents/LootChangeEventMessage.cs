using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LootChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public LootChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
