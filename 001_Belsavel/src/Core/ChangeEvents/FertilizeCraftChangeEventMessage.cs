using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class FertilizeCraftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public FertilizeCraftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
