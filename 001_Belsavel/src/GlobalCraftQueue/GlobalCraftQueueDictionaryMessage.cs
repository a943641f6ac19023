/*
 * A protobuf map from int keys to GlobalCraftQueueMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class GlobalCraftQueueDictionaryMessage : ProtobufMapMessage<int, GlobalCraftQueueMessage>
	{
	}
}
