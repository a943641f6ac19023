/*
 * One row of a flash tournament leaderboard: the user's id, name, level and fbuid, then event,
 * bracket and team, rank, per-match scores, cards played, both reward schedule ids and the reward
 * state.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentLeaderboardMessage : ProtobufMessage
	{
		public int userId;
		public string userName;
		public int userLevel;
		public string fbuid;
		public int eventId;
		public int bracketId;
		public int teamId;
		public int rank;
		public int[] scores;
		public int cardsPlayed;
		public int individualRewardScheduleId;
		public int teamRewardScheduleId;
		public int rewardState;
	}
}
