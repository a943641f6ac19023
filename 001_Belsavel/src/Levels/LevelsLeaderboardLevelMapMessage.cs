/*
 * A protobuf map from int keys to LevelsLeaderboardLevelMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	public class LevelsLeaderboardLevelMapMessage : ProtobufMapMessage<int, LevelsLeaderboardLevelMessage>
	{
	}
}
