using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class HarvestCraftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public HarvestCraftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
