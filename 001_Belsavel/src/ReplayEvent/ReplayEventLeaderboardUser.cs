namespace Belsavel.ReplayEvent
{
	/// <summary>
	/// One row of a replay-event leaderboard: the server's user entry, its rank on the board and
	/// the zone bar drawn under it.
	/// </summary>
	public class ReplayEventLeaderboardUser
	{
		public ReplayEventLeaderboardUserMessage userMessage;
		public int rank;
		public LeaderboardBarType barType;

		public ReplayEventLeaderboardUser(ReplayEventLeaderboardUserMessage message)
		{
			userMessage = message;
		}
	}
}
