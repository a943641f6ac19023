/*
 * Holds one team row: its id, name, color string and point total, plus a ticker list of user
 * entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventLeaderboardTeamMessage : ProtobufMessage
	{
		public int teamId;
		public string name;
		public string teamColor;
		public long points;
		public GlobalEventLeaderboardUserListMessage ticker;
	}
}
