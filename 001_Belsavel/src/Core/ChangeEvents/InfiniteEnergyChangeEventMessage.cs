using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class InfiniteEnergyChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public InfiniteEnergyChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
