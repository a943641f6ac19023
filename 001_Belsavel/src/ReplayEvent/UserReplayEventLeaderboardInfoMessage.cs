/*
 * Holds a user's replay event leaderboard league as a single int.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class UserReplayEventLeaderboardInfoMessage : ProtobufMessage
	{
		public int league;
	}
}
