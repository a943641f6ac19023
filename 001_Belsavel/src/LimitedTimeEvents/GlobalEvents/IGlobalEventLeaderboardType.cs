namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	/// <summary>
	/// A row of a global event leaderboard (a user or a team), ranked by points.
	/// </summary>
	public interface IGlobalEventLeaderboardType
	{
		long Points { get; }
		int Rank { get; set; }
		int PointDelimiter { get; set; }
		LeaderboardBarType BarType { get; set; }
	}
}
