/*
 * Treats a room as valid unless it is a NullPathfindingRoom or subclass.
 */
namespace Belsavel.Game.Pathfinding
{
    public static class IPathfindingRoomExtensions
    {
        public static bool IsValid(this IPathfindingRoom pathfindingRoom)
        {
            return !(pathfindingRoom is NullPathfindingRoom);
        }
    }
}
