using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ReplayEventIntroDialogSeenChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public ReplayEventIntroDialogSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
