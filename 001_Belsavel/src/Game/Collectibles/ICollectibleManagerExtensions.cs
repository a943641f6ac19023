/*
 * Adds queries on any ICollectibleManager for the collectibles a user lacks in a room, filtering
 * all of the room's collectibles by IsCollectibleOwned; the count is the size of that filtered
 * list.
 */
using Belsavel.LorreNo;
using System.Collections.Generic;

namespace Belsavel.Game.Collectibles
{
    public static class ICollectibleManagerExtensions
    {
        public static List<ICollectible> GetCollectiblesNotOwned(this ICollectibleManager manager, int roomId)
        {
            return manager.GetCollectibles(roomId)
                .Where(collectible => !manager.IsCollectibleOwned(roomId, collectible.CollectibleId));
        }

        public static int GetNumCollectiblesNotOwned(this ICollectibleManager manager, int roomId)
        {
            return manager.GetCollectiblesNotOwned(roomId).Count;
        }
    }
}
