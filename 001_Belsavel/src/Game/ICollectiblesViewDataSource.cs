/*
 * Gives the name, the progress label and the special-world flag for the collectibles view.
 */
namespace Belsavel.Game {
    public interface ICollectiblesViewDatasource {
        string CollectibleName { get; }
        string CollectiblesProgressLabel { get; }
        bool IsSpecialWorld { get; }
    }
}
