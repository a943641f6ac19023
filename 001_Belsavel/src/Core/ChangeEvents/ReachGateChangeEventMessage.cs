using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReachGateChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public ReachGateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
