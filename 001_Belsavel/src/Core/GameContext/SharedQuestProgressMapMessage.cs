/*
 * Protobuf map message from int keys to QuestProgressMessage values, adding nothing to its base.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class SharedQuestProgressMapMessage : ProtobufMapMessage<int, QuestProgressMessage>
	{
	}
}
