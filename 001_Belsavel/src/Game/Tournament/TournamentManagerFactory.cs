/*
 * Holds one process-wide RoutingTournamentManager: both SetManager overloads add a manager to it,
 * Reset forwards to it, and GetManager always returns that router, never an added manager
 * directly.
 */
namespace Belsavel.Game.Tournament
{
    public static class TournamentManagerFactory
    {
        private static RoutingTournamentManager _manager = new RoutingTournamentManager();

        public static void SetManager(TournamentManager manager)
        {
            _manager.Add(manager);
        }

        public static void SetManager(FlashTournamentManager manager)
        {
            _manager.Add(manager);
        }

        public static void Reset()
        {
            _manager.Reset();
        }
        
        public static ITournamentManager GetManager()
        {
            return _manager;
        }
    }
}
