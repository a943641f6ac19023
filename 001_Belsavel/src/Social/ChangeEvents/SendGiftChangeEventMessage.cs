using Belsavel.Core.Protobuf;

namespace Belsavel.Social.ChangeEvents
{
	public class SendGiftChangeEventMessage : ProtobufMessage
	{
	}
}
