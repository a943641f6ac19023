/*
 * Holds one process-wide IPathfindingManager. SetManager must run at startup before any GetManager
 * call, because GetManager throws while none is set; a later SetManager replaces the manager for
 * all callers.
 */
using System;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingManagerFactory
    {
        private static IPathfindingManager _pathfindingManager;

        static PathfindingManagerFactory()
        {
        }

        public static void SetManager(IPathfindingManager manager)
        {
            _pathfindingManager = manager;
        }

        public static IPathfindingManager GetManager()
        {
            if (_pathfindingManager == null)
            {
                throw new Exception("Manager not set for PathfindingManagerFactory. Please make sure to call SetManager on initialization.");
            }

            return _pathfindingManager;
        }
    }
}
