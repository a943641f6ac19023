/*
 * Carries three replay event leaderboards in one message: friends, bucketed and hall of fame lists
 * of user entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventProgressLeaderboardMessage : ProtobufMessage
	{
		public ReplayEventLeaderboardUserListMessage friendsList;
		public ReplayEventLeaderboardUserListMessage bucketedList;
		public ReplayEventLeaderboardUserListMessage hallOfFameList;
	}
}
