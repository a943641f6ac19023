/*
 * Receives the tween controller and the item views used to present collected collectibles.
 */
namespace Belsavel.Game {
    using Belsavel.UI;

    public interface ICollectibleBoardViewDelegate {
        void PresentCollectibleCollection(TweenController collectibleTweenController, CollectibleItemView[] itemViews);
    }
}
