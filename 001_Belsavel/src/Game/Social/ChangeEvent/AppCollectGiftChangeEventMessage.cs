using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Social.ChangeEvent
{
	public class AppCollectGiftChangeEventMessage : ProtobufMessage
	{
	}
}
