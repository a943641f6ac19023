/*
 * Names a ProtobufList whose entries are ReplayEventLeaderboardUserMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventLeaderboardUserListMessage : ProtobufList<ReplayEventLeaderboardUserMessage>
	{
	}
}
