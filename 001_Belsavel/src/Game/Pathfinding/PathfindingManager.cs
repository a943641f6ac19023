/*
 * Implements IPathfindingManager by passing each room lookup straight to the room list given at
 * construction; it keeps no state of its own.
 */
namespace Belsavel.Game.Pathfinding
{
    public class PathfindingManager : IPathfindingManager
    {
        IPathfindingRoomList _roomDataList;

        public PathfindingManager(IPathfindingRoomList roomDataList)
        {
            _roomDataList = roomDataList;
        }

        public IPathfindingRoom LoadPathfindingRoomByRoomId(int roomId)
        {
            return _roomDataList.LoadByRoomId(roomId);
        }

        public bool HasPathfindingRoomData(int roomId)
        {
            return _roomDataList.HasPathfindingRoomData(roomId);
        }
    }
}
