/*
 * Holds one leaderboard entry by user id, with the user's progress and league as ints.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventLeaderboardUserMessage : ProtobufMessage
	{
		public int userId;
		public int progress;
		public int league;
	}
}
