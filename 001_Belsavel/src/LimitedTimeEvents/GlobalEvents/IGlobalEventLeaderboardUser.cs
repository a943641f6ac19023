/*
 * Requires a type to expose a ForeignUserInfo for leaderboard use.
 */
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public interface IGlobalEventLeaderboardUser
	{
		ForeignUserInfo LeaderboardUserInfo { get; }
	}
}
