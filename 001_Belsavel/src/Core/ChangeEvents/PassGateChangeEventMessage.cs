using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class PassGateChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public PassGateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
