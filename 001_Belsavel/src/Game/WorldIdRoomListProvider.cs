/*
 * Supplies the rooms of one world from the cached room list and chooses the default room among
 * them.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game {
	public class WorldIdRoomListProvider : IRoomListProvider {
		private int _worldId;
		private bool _useHighestUnlockedRoomAsDefault;

		public WorldIdRoomListProvider(int worldId, bool useHighestUnlockedRoomAsDefault = true) {
			_worldId = worldId;
			_useHighestUnlockedRoomAsDefault = useHighestUnlockedRoomAsDefault;
		}

		public IList<IRoom> GetRooms() {
			return GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsInWorld(_worldId);
		}

		/// <summary>
		/// Starts from the first room, or NullRoom when the list is empty. With the flag set, it
		/// moves to any later unlocked room with a higher MinLevel, so rooms at levels 1, 5 and 10
		/// with 10 locked give the level-5 room. The first room is kept even when it is locked.
		/// </summary>
		public IRoom GetDefaultRoom() {
			IList<IRoom> rooms = GetRooms();
			IRoom defaultRoom = rooms.GetFirst() ?? NullRoom.Instance;
			if (_useHighestUnlockedRoomAsDefault) {
				// chooses the highest level unlocked room as the default
				for (int i = 1; i < rooms.Count; i++) {
					if (defaultRoom.MinLevel < rooms[i].MinLevel && rooms[i].IsUnlocked) {
						defaultRoom = rooms[i];
					}
				}
			}

			return defaultRoom;
		}
	}
}
