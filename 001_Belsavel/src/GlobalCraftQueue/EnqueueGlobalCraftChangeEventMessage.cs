using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class EnqueueGlobalCraftChangeEventMessage : ProtobufMessage
	{
	}
}
