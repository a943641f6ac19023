namespace Belsavel.Game {
    using S8.UI;
    using UnityEngine;

    /// <summary>
    /// Is given the item view's transform.
    /// </summary>
    public interface ICollectibleItemViewDelegate {
        void SetViewTransform(Transform transform);
    }
}
