/*
 * Gives a UI3DModel its image world size, sprite alignment and animate flag, and hears when
 * repacking completes.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DModelDelegate
    {
        Vector2 ImageWorldSize { get; }

        SpriteAlignment SpriteAlignment { get; }

        bool ShouldAnimate { get; }

        void OnRepackingComplete(UI3DModel model);
    }
}
