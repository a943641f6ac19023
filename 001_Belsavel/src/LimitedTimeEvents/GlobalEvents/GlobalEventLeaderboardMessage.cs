/*
 * Carries a global event leaderboard as separate user and team lists.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventLeaderboardMessage : ProtobufMessage
	{
		public GlobalEventLeaderboardUserListMessage userList;
		public GlobalEventLeaderboardTeamListMessage teamList;
	}
}
