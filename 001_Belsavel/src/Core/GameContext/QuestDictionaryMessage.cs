/*
 * Protobuf map message from int keys to QuestMessage values, adding nothing to its base.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestDictionaryMessage : ProtobufMapMessage<int, QuestMessage>
	{
	}
}
