/*
 * A protobuf map from int keys to LevelsLeaderboardFriendMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	public class LevelsLeaderboardFriendMapMessage : ProtobufMapMessage<int, LevelsLeaderboardFriendMessage>
	{
	}
}
