namespace Belsavel.ReplayEvent
{
	/// <summary>
	/// The zone bar under a leaderboard row: none, the end of the promotion zone or the start of
	/// the demotion zone.
	/// </summary>
	public enum LeaderboardBarType
	{
		None,
		Promotion,
		Demotion
	}
}
