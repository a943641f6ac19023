/*
 * Carries three King of the Hill leaderboards in one message: global, bucketed and friends lists
 * of user entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLeaderboardMessage : ProtobufMessage
	{
		public KingOfTheHillLeaderboardUserListMessage globalList;
		public KingOfTheHillLeaderboardUserListMessage bucketedList;
		public KingOfTheHillLeaderboardUserListMessage friendsList;
	}
}
