/*
 * Holds one leaderboard entry: a user's info, plus current and lifetime points, both stored as
 * int.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLeaderboardUserMessage : ProtobufMessage
	{
		public ForeignUserInfoMessage userInfo;
		public int points;
		public int lifetimePoints;
	}
}
