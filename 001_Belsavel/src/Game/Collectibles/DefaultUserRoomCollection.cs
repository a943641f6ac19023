/*
 * Stands in for a room with no stored collection: ownership comes only from the initial IDs,
 * progress stays zero, completion stays false, and new ownership is refused.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using System.Collections.Generic;

namespace Belsavel.Game.Collectibles
{
    /// <summary>
    /// A user room collection that represents the default, needed from getBingoInit.
    /// </summary>
    public class DefaultUserRoomCollection : IUserRoomCollection
    {
        public DefaultUserRoomCollection(int[] initialCollectibleIds, int roomId)
        {
            // Duplicate IDs collapse in the set, so the owned count counts distinct IDs; a null
            // array would throw here.
            InitialCollectibleIds = new HashSet<int>(initialCollectibleIds);
            RoomId = roomId;
        }

        public int RoomId { get; private set; }

        private HashSet<int> InitialCollectibleIds { get; set; }

        public bool IsComplete
        {
            get { return false; }
        }

        public int NumCollectiblesOwned
        {
            get { return InitialCollectibleIds.Count; }
        }

        public float CompletionProgress()
        {
            return 0.0f;
        }

        public bool IsCollectibleOwned(int collectibleId)
        {
            return InitialCollectibleIds.Contains(collectibleId);
        }

        public bool SetCollectibleOwned(int collectibleId)
        {
            // Only logs the call; ownership never changes and the caller gets false.
            S8Debug.LogMethod();
            return false;
        }
    }
}
