/*
 * Queues the whole path on a controller, from its first index to its last.
 */
namespace Belsavel.Game.Pathfinding
{
    public static class IPathfindingCharacterControllerExtensions
    {
        public static void QueuePath(this IPathfindingCharacterController controller, PathfindingCharacterPath path)
        {
            controller.QueuePath(path, 0, path.Path.Count - 1); // NOPMD
        }
    }
}
