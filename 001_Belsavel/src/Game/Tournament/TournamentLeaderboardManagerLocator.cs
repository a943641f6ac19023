/*
 * Static holder for the leaderboard manager: SetManager replaces the single stored instance and
 * GetManager returns it, null until SetManager has been called.
 */
namespace Belsavel.Game.Tournament
{
    public class TournamentLeaderboardManagerLocator
    {
        private static ITournamentLeaderboardManager _instance;

        public TournamentLeaderboardManagerLocator()
        {
        }

        public static void SetManager(ITournamentLeaderboardManager manager)
        {
            _instance = manager;
        }

        public static ITournamentLeaderboardManager GetManager()
        {
            return _instance;
        }
    }
}
