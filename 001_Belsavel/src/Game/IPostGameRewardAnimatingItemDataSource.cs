/*
 * Gives the image plus the start and target transforms for an animating post-game reward item.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPostGameRewardAnimatingItemDataSource {
        string ForegroundImageName { get; }
		Transform StartTransform { get; }
		Transform TargetTransform { get; }
    }
}
