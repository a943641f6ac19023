/*
 * Declares one callback that reports whether a leaderboard load succeeded and whether it brought
 * new data.
 */
namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public interface IKingOfTheHillLoadLeaderboardDelegate
	{
		void LoadedLeaderboard(bool success, bool newData);
	}
}
