using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	/// <summary>
	/// Map message from int to PuzzleItemRewardListMessage. The game reads and writes data; the type
	/// model writes keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class KingOfTheHillLeaderboardRewardDictionaryMessage : ProtobufMapMessage<int, PuzzleItemRewardListMessage>
	{
	}
}
