using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class LoginSuccessChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public LoginSuccessChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
