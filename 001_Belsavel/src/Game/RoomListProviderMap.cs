/*
 * Maps integer ids to room list providers, and setting an id again replaces its provider. Looking
 * up an unregistered id builds a new WorldIdRoomListProvider for that id, created with true, on
 * every call without storing it.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
    public class RoomListProviderMap
    {
        Dictionary<int, IRoomListProvider> _idToRoomListProvider = new Dictionary<int, IRoomListProvider>();

        public RoomListProviderMap()
        {
        }

        public void SetRoomListProvider(int id, IRoomListProvider provider)
        {
            _idToRoomListProvider[id] = provider;
        }

        public IRoomListProvider GetRoomListProvider(int id)
        {
            if (!_idToRoomListProvider.ContainsKey(id))
            {
                return new WorldIdRoomListProvider(id, true);
            }

            return _idToRoomListProvider[id];
        }
    }
}
