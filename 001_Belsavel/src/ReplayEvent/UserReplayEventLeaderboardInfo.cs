/*
 * Wraps the user's leaderboard info message; getUserLeague returns the league from the held data,
 * or 0 when no data is present.
 */
using Belsavel.Core;

namespace Belsavel.ReplayEvent
{
	public class UserReplayEventLeaderboardInfo : GameContextModel<UserReplayEventLeaderboardInfoMessage, UserReplayEventLeaderboardInfo>
	{
		#region Public Methods
		public UserReplayEventLeaderboardInfo ()
		{

		}

		protected override void HandleDataUpdated(UserReplayEventLeaderboardInfoMessage data)
		{

		}

        public int getUserLeague()
        {
            if (HasData())
            {
                return Data.league;
            }
            return 0;
        }

        #endregion
    }
}
