/*
 * A protobuf map from int keys to a user's craft queue state messages.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class UserGlobalCraftQueueDictionaryMessage : ProtobufMapMessage<int, UserGlobalCraftQueueMessage>
	{
	}
}
