/*
 * Tracks a user's progress in one tournament room: its ids, whether the grand prize and win
 * patterns were shown, the matches played and the best-scoring match.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentRoomDataMessage : ProtobufMessage
	{
		public int tournamentId;
		public int tournamentGroupId;
		public bool grandPrizeShown;
		public bool winPatternsShown;
		public List<UserTournamentMatchMessage> matchesPlayed = new List<UserTournamentMatchMessage>();
		public UserTournamentLeaderboardMessage highScoreMatch;

		/// <summary>
		/// Leaves both ids at zero; the field initializer still gives matchesPlayed an empty list.
		/// </summary>
		public UserTournamentRoomDataMessage()
		{
		}

		public UserTournamentRoomDataMessage(int tournamentId, int tournamentGroupId)
		{
			this.tournamentId = tournamentId;
			this.tournamentGroupId = tournamentGroupId;
			matchesPlayed = new List<UserTournamentMatchMessage>();
		}
	}
}
