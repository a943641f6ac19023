namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// The bar a leaderboard row draws under it: none, a point delimiter, or the promotion or
	/// demotion line.
	/// </summary>
	public enum LeaderboardBarType
	{
		None,
		PointDelimiter,
		Promotion,
		Demotion,
	}
}
