/*
 * Lists the rooms and gives the collectible completion percentage for a room id.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
    public interface IFriendCollectionListViewControllerDataSource
    {
        IList<IRoom> Rooms { get; }
        float GetCollectibleCompletionPercentage (int roomId);
    }
}
