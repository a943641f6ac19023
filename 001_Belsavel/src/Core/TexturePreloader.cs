/*
 * Warms up a texture by starting a local asynchronous asset load and waiting in a coroutine until
 * it finishes. The result is discarded, and the caller gets no handle or callback.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Core
{
    public class TexturePreloader
    {
        public static void PreloadTexture(string textureName)
        {
            CoroutineHelper.StartCoroutine(PreloadTextureAsync(textureName));
        }

        private static IEnumerator PreloadTextureAsync(string textureName)
        {
            AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadLocalAssetAsync(textureName);

            while (!assetLoadRequest.IsFinished) {
                yield return null;
            }
        }
    }
}
