/*
 * Rebuilds a room-id map of PathfindingRoom objects from each room list message it receives, and
 * answers room lookups from that map.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingRoomDataList : GameContextModel<PathfindingRoomListMessage>, IPathfindingRoomList
    {
        Dictionary<int, PathfindingRoom> _roomMap = new Dictionary<int, PathfindingRoom>();

        protected override void HandleDataUpdated(PathfindingRoomListMessage data)
        {
            // Cleared first, so null data leaves no rooms and rooms absent from the new message
            // disappear.
            _roomMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }
            
            for (int i = 0; i < data.values.Length; i++)
            {
                PathfindingRoomMessage message = data.values[i];
                // When two entries share a room id, the later one wins.
                _roomMap[message.pathfindingRoomId] = new PathfindingRoom(message);
            }
        }

        public IPathfindingRoom LoadByRoomId(int roomId)
        {
            if (!HasPathfindingRoomData(roomId))
            {
                // An unknown room id gets the shared null room instance instead of null.
                return NullPathfindingRoom.Instance;
            }

            return _roomMap[roomId];
        }

        public bool HasPathfindingRoomData(int roomId)
        {
            return _roomMap.ContainsKey(roomId);
        }
    }
}
