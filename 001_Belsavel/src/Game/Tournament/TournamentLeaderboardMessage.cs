using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class TournamentLeaderboardMessage : ProtobufMessage
	{
		public List<UserTournamentLeaderboardMessage> globalLeaderboard;
		public List<UserTournamentLeaderboardMessage> friendLeaderboard;
		public UserTournamentLeaderboardMessage playerGlobalInfo;
		public UserTournamentLeaderboardMessage playerFriendInfo;
		public int tournamentId;
		public IntToIntDictionaryMessage rankSchedule;
	}
}
