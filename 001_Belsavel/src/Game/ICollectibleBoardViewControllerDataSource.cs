/*
 * Gives the data for the collectible board controller: card image and container names, the
 * collectibles just rewarded, the room id, and the intro and completion flags.
 */
namespace Belsavel.Game {
    using System.Collections.Generic;
    using Belsavel.Game.Collectibles;

    public interface ICollectibleBoardViewControllerDataSource {
        string CollectionCardImageName { get; }
        string CollectibleBoardContainerName { get; }
        IList<ICollectible> RewardedCollectibles { get; }
        int RoomId { get; }
        bool PlayIntroAnimation { get; }
        bool IsCollectionComplete { get; }
    }
}
