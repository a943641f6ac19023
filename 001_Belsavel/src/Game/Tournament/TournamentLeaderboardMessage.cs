/*
 * Holds one tournament's global and friend leaderboards, the player's own entry on each, and a
 * rank schedule keyed by int.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class TournamentLeaderboardMessage : ProtobufMessage
	{
		/// <summary>
		/// Both lists start empty rather than null, so a fresh message can be iterated at once.
		/// </summary>
		public List<UserTournamentLeaderboardMessage> globalLeaderboard = new List<UserTournamentLeaderboardMessage>();
		public List<UserTournamentLeaderboardMessage> friendLeaderboard = new List<UserTournamentLeaderboardMessage>();
		public UserTournamentLeaderboardMessage playerGlobalInfo;
		public UserTournamentLeaderboardMessage playerFriendInfo;
		public int tournamentId;
		public IntToIntDictionaryMessage rankSchedule;
	}
}
