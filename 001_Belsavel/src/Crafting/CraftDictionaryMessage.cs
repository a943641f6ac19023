/*
 * Protobuf map from int keys to CraftMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Crafting
{
	public class CraftDictionaryMessage : ProtobufMapMessage<int, CraftMessage>
	{
	}
}
