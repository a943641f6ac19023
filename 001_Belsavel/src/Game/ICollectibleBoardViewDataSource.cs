/*
 * Gives the collectible board view its card image, its intro and completion flags, and whether
 * there is a new collectible bingo.
 */
namespace Belsavel.Game {
    public interface ICollectibleBoardViewDatasource {
        string CollectionCardImageName { get; }
        bool PlayIntroAnimation { get; }
        bool IsCollectionComplete { get; }
        bool HasNewCollectibleBingo { get; }
    }
}
