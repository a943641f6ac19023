using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class FertilizeBuildingChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public FertilizeBuildingChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
