/*
 * Passes a collectible item view's transform to its delegate.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface ICollectibleItemViewDelegate {
        void SetViewTransform(Transform transform);
    }
}
