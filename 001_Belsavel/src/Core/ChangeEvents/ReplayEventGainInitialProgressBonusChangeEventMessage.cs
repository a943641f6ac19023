using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventGainInitialProgressBonusChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public ReplayEventGainInitialProgressBonusChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
