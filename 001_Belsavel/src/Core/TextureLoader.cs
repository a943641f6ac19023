/*
 * Loads a texture through the AssetManager in a coroutine and passes the result to a callback. The
 * callback receives null if the request reports an error or the asset isn't a Texture.
 */
using UnityEngine;
using System;
using System.Collections;

namespace Belsavel.Core
{
    public class TextureLoader : MonoBehaviour
    {
        public static CoroutineHelper LoadTextureOnObject(GameObject onObject, string textureName, Action<Texture> callback)
        {
            return CoroutineHelper.StartCoroutine(LoadTextureAsync(textureName, callback, onObject));
        }

        private void LoadTexture(string textureName, Action<Texture> callback, GameObject onObject)
        {
            StartCoroutine(LoadTextureAsync(textureName, callback, onObject));
        }

        private static IEnumerator LoadTextureAsync(string textureName, Action<Texture> callback, GameObject onObject)
        {
            // A no-op replaces a null callback, so the final call is always safe.
            callback = callback ?? ((Texture a) => { });
            AssetLoadRequest request = AssetManager.Instance.LoadAsset(textureName, null, true);

            while (!request.IsFinished) { yield return null; }

            Texture texture = null;

            // A texture is taken only when the request's error string is null or empty.
            if (string.IsNullOrEmpty(request.Error))
            {
                texture = request.Asset<Texture>();

                if (texture == null)
                {
                    var obj = request.Asset<object>();
                }
            }

            // Called exactly once, after the request finishes, whether or not loading succeeded.
            callback(texture);
        }
    }
}
