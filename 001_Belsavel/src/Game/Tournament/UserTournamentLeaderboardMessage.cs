/*
 * One user's tournament leaderboard row. Its scores field starts as an empty array, so it is not
 * null on a freshly built message.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentLeaderboardMessage : ProtobufMessage
	{
		public int tournamentId;
		public int tournamentGroupId;
		public string fbuid;
		public string userName;
		public int level;
		public int[] scores = new int[0];
		public int cardsPlayed;
		public int roundsPlayed;
		public int rank;
		public int userId;
	}
}
