/*
 * Gives the image and the already-animated flag for one post-game collectible item.
 */
namespace Belsavel.Game {
    public interface IPostGameCollectibleItemDataSouce {
        string CollectibleImage { get; }
        bool HasAnimated { get; }
    }
}
