/*
 * Steps forward or back through an ordered room list from a given room id, with both directions
 * sharing one offset helper.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public static class IRoomListExtensions
    {
        public static IRoom GetNextRoom(this IList<IRoom> roomList, int startRoomId)
        {
            return roomList.GetRoomWithIndexOffset(startRoomId, 1);
        }

        public static IRoom GetPreviousRoom(this IList<IRoom> roomList, int startRoomId)
        {
            return roomList.GetRoomWithIndexOffset(startRoomId, -1);
        }

        private static IRoom GetRoomWithIndexOffset(this IList<IRoom> roomList, int startRoomId, int roomIndexOffset)
        {
            int currentRoomIndex = roomList.GetRoomIndex(startRoomId);

            // An id not in the list yields NullRoom.Instance, so callers get no exception for
            // unknown rooms.
            if (currentRoomIndex == -1)
            {
                return NullRoom.Instance;
            }

            // The stepped index is handed to MathUtils.Wrap with bounds 0 and Count before
            // indexing, so stepping past either end of the list depends on that helper.
            int roomIndex = MathUtils.Wrap(currentRoomIndex + roomIndexOffset, 0, roomList.Count);
            return roomList[roomIndex];
        }

        private static int GetRoomIndex(this IList<IRoom> roomList, int roomId)
        {
            // Linear search returns the first match, so with repeated room ids the earlier room is
            // used.
            for (int i = 0; i < roomList.Count; ++i)
            {
                if (roomList[i].RoomId == roomId)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
