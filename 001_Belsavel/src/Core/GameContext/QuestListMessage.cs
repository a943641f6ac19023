/*
 * Protobuf list of QuestMessage entries, adding no members to ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestListMessage : ProtobufList<QuestMessage>
	{
	}
}
