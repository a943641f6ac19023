/*
 * Receives the transform of a post-game collectible item view.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPostGameCollectibleItemViewDelegate {
        void SetViewTransform(Transform transform);
    }
}
