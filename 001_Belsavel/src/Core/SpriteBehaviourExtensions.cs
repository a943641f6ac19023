/*
 * Extension methods that put sprites onto UI Images, SpriteRenderers and Buttons without blocking.
 * A sprite found in the packed codex is applied at once; otherwise the component is hidden while a
 * coroutine loads the sprite, either from the AssetManager or by downloading a texture from a URL,
 * then shown again. While an uncached image loads, a loading spinner from a shared object pool can
 * be parented to the component. Two static dictionaries hold shared state: URL sprites cached by
 * key, and spinner bookkeeping keyed by component instance ID. Failures are reported through the
 * LoadFailed event as well as through each caller's callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Belsavel.Social;
using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    public static class SpriteBehaviourExtensions
    {
        /// <summary>
        /// Filled only by URL loads with shouldCache set, but checked by every load before it
        /// starts a new one. Emptied on a device memory warning.
        /// </summary>
        private static Dictionary<string, Sprite> _cachedURLSprites = new Dictionary<string, Sprite>();
        /// <summary>
        /// Pivot at the middle of the sprite, passed to Sprite.Create.
        /// </summary>
        private static Vector2 kDefaultCenter = new Vector2(0.5f, 0.5f);
        private static string kLoadingSpinnerPrefabName = "LoadingSpinner.prefab";
        /// <summary>
        /// A key with a null value means a spinner is wanted but not yet attached.
        /// AddLoadingSpinner attaches only while the key exists, so removing the key cancels a
        /// spinner whose prefab is still loading.
        /// </summary>
        private static Dictionary<int, GameObject> _imagesWithActiveLoadingSpinnerLoads = new Dictionary<int, GameObject>();

        /// <summary>
        /// Receives the key and a reason joined by a bar, for example "&lt;key&gt;|assetLoad".
        /// </summary>
        public static event SpriteBehaviorFailureEventHandler LoadFailed;

        /// <summary>
        /// Runs once, the first time the class is used, so the memory-warning hook is registered
        /// before any sprite is cached.
        /// </summary>
        static SpriteBehaviourExtensions()
        {
            DeviceUtils.DidReceiveMemoryWarning += HandleDidReceiveMemoryWarning;
        }

        /// <summary>
        /// Only drops the cache's references; sprites already assigned to components stay on them.
        /// </summary>
        private static void HandleDidReceiveMemoryWarning()
        {
            _cachedURLSprites.Clear();
        }

        /// <summary>
        /// Returns NullCoroutineHelper without calling the callback when the name is empty. It also
        /// returns NullCoroutineHelper when a packed sprite is found, after calling the callback
        /// with true synchronously.
        /// </summary>
        public static ICoroutineHelper AsyncLoadSprite(this Image imageComponent, string spriteName, Action<bool> callback = null, bool shouldAddLoadingSpinner = true, bool shouldCache = true)
        {
            if (string.IsNullOrEmpty(spriteName)) { return NullCoroutineHelper.Instance; }
            // A no-op replaces a null callback, so the lambdas below can call it unconditionally.
            callback = callback ?? ((a)=> {});

            Sprite packedSpriteReference = PackedSpriteCodex.Instance.GetPackedSpriteReferenceIfAvailable(spriteName);
            if (packedSpriteReference != null)
            {
                imageComponent.sprite = packedSpriteReference;
                callback(true);
                return NullCoroutineHelper.Instance;
            }

            // Hidden until the load lands, so the previous sprite isn't shown meanwhile; on
            // failure it stays disabled.
            imageComponent.enabled = false;
            return CoroutineHelper.StartCoroutine(LoadImageSpriteCoroutine(imageComponent, spriteName, false, shouldAddLoadingSpinner, shouldCache, loadedSprite => 
            {
                // The component may be destroyed during the load; Unity's overloaded == reports
                // destroyed objects as null.
                if (imageComponent != null && loadedSprite != null)
                {
                    imageComponent.sprite = loadedSprite;
                    imageComponent.enabled = true;
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            }));
        }

        /// <summary>
        /// Same flow as the Image overload, applied to a SpriteRenderer.
        /// </summary>
        public static ICoroutineHelper AsyncLoadSprite(this SpriteRenderer spriteRendererComponent, string spriteName, Action<bool> callback = null, bool shouldAddLoadingSpinner = true, bool shouldCache = true)
        {
            if (string.IsNullOrEmpty(spriteName)) { return NullCoroutineHelper.Instance; }
            callback = callback ?? ((a) => { });

            Sprite packedSpriteReference = PackedSpriteCodex.Instance.GetPackedSpriteReferenceIfAvailable(spriteName);
            if (packedSpriteReference != null)
            {
                spriteRendererComponent.sprite = packedSpriteReference;
                callback(true);
                return NullCoroutineHelper.Instance;
            }
            
            spriteRendererComponent.enabled = false;
            return CoroutineHelper.StartCoroutine(LoadImageSpriteCoroutine(spriteRendererComponent, spriteName, false, shouldAddLoadingSpinner, shouldCache, loadedSprite =>
            {
                if (spriteRendererComponent != null && loadedSprite != null)
                {
                    spriteRendererComponent.sprite = loadedSprite;
                    spriteRendererComponent.enabled = true;
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            }));
        }

        /// <summary>
        /// Skips the packed codex and always goes through the coroutine with loadFromUrl set; a URL
        /// already in the cache is served without a download.
        /// </summary>
        public static ICoroutineHelper AsyncLoadSpriteFromURL(this Image imageComponent, string url, Action<bool> callback = null, bool shouldAddLoadingSpinner = true, bool shouldCache = true)
        {
            if (string.IsNullOrEmpty(url)) { return NullCoroutineHelper.Instance; }
            callback = callback ?? ((a) => { });

            imageComponent.enabled = false;
            return CoroutineHelper.StartCoroutine(LoadImageSpriteCoroutine(imageComponent, url, true, shouldAddLoadingSpinner, shouldCache, loadedSprite =>
            {
                if (imageComponent != null && loadedSprite != null)
                {
                    imageComponent.sprite = loadedSprite;
                    imageComponent.enabled = true;
                    callback(true);
                }
                else
                {
                    callback(false);
                }
            }));
        }

        /// <summary>
        /// The background sprite is required; the pressed and disabled sprites are optional. No
        /// spinner is shown, and the button's Image is not hidden.
        /// </summary>
        public static ICoroutineHelper AsyncLoadSprites(this Button buttonComponent, string backgroundSpriteName, string pressedSpriteName = null, string disabledSpriteName = null, Action<bool> callback = null, bool shouldCache = true)
        {
            if (string.IsNullOrEmpty(backgroundSpriteName)) { return NullCoroutineHelper.Instance; }
            callback = callback ?? ((a)=> {});
            return CoroutineHelper.StartCoroutine(LoadButtonSprites(buttonComponent, backgroundSpriteName, pressedSpriteName, disabledSpriteName, callback, shouldCache));
        }

        /// <summary>
        /// Delegates entirely to FacebookHelper, which receives the Image and the fallback image
        /// name.
        /// </summary>
        public static ICoroutineHelper AsyncLoadFBSprite(this UnityEngine.UI.Image imageComponent, string fbUserID, string defaultProfileImage, string size = "square")
        {
            return CoroutineHelper.StartCoroutine(Singleton<FacebookHelper>.Instance.DownloadProfileImageForFbuid(fbUserID, size, imageComponent, defaultProfileImage, true));
        }

        /// <summary>
        /// Shared by every single-sprite path. The callback gets the sprite, or null if the
        /// component is null or loading fails.
        /// </summary>
        private static IEnumerator LoadImageSpriteCoroutine<T>(T imageComponent, string spriteNameOrUrl, bool loadFromUrl, bool shouldAddLoadingSpinner, bool shouldCache, Action<Sprite> callback)
            where T : Component
        {
            // A null component short-circuits before any spinner or cache work.
            if (imageComponent == null) { callback(null); yield break; }

            // Make sure no spinner from an earlier load is left on this component.
            RemoveLoadingSpinner(imageComponent);

            Sprite sprite = null;

            // A spinner is only worth showing when the asset isn't already downloaded and the key
            // isn't cached.
            if (shouldAddLoadingSpinner && ImageNeedsDownload(spriteNameOrUrl, loadFromUrl))
            {
                // The key is registered before a spinner exists, so a spinner that arrives later
                // knows this load is still active.
                _imagesWithActiveLoadingSpinnerLoads[imageComponent.GetInstanceID()] = null;
                GameObject loadingSpinner = null;

                // The pool named by the empty string is the same one RemoveLoadingSpinner returns
                // spinners to.
                var objectPool = ObjectPoolFactory.GetObjectPool(string.Empty);
                if (objectPool.HasObject(kLoadingSpinnerPrefabName))
                {
                    loadingSpinner = objectPool.InstantiateObject(kLoadingSpinnerPrefabName);
                    AddLoadingSpinner(loadingSpinner, imageComponent);
                }
                else
                {
                    // The prefab loads asynchronously, and the sprite load may finish first and
                    // remove the key. The key is re-checked so that a late prefab is never
                    // instantiated onto a finished or destroyed component.
                    CoroutineHelper.StartCoroutine(GetLoadingSpinnerPrefabCoroutine(prefab =>
                    {
                        if (imageComponent != null && _imagesWithActiveLoadingSpinnerLoads.ContainsKey(imageComponent.GetInstanceID()))
                        {
                            loadingSpinner = GameObject.Instantiate(prefab);
                            AddLoadingSpinner(loadingSpinner, imageComponent);
                        }
                    }));
                }
            }

            // A cache hit skips loading entirely.
            _cachedURLSprites.TryGetValue(spriteNameOrUrl, out sprite);

            if (sprite == null)
            {
                var coroutine = CoroutineHelper.StartCoroutine(LoadTextureImageSprite(spriteNameOrUrl, loadFromUrl, shouldCache, loadedSprite => sprite = loadedSprite));

                // Polls once per frame until the load coroutine ends; the lambda above has set the
                // sprite by then.
                while (coroutine.IsRunning()) { yield return null; }
            }

            // The spinner is removed before the callback runs, so the re-enabled component never
            // shows it.
            if (imageComponent != null)
            {
                RemoveLoadingSpinner(imageComponent);
            }

            if (sprite == null)
            {
                callback(null);
            }
            else
            {
                callback(sprite);
            }
        }

        private static bool ImageNeedsDownload(string spriteNameOrUrl, bool loadFromUrl)
        {
            return !AssetManager.Instance.IsAssetDownloaded(spriteNameOrUrl) && !_cachedURLSprites.ContainsKey(spriteNameOrUrl);
        }

        /// <summary>
        /// Both paths wait frame by frame. When elapsed time passes LoadAssetTrackingTimeout,
        /// LoadFailed is raised with a timeout reason and the stopwatch is reset. The request
        /// itself is not cancelled and waiting continues.
        /// </summary>
        private static IEnumerator LoadTextureImageSprite(string spriteNameOrUrl, bool loadFromUrl, bool shouldCache, Action<Sprite> callback)
        {
            Sprite loadedSprite = null;

            var stopWatch = new S8Stopwatch();
            stopWatch.Start();

            if (loadFromUrl)
            {
                var request = DownloadManager.Instance.DownloadAsset<Texture2D>(spriteNameOrUrl, false);
                while (request.MoveNext())
                {
                    if (stopWatch.ElapsedMilliseconds > GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.LoadAssetTrackingTimeout)
                    {
                        OnLoadFailed(spriteNameOrUrl, "loadFromUrlTimeout");
                        stopWatch.Reset();
                    }
                    yield return null;
                }

                // A download that yields no texture is reported and leaves the sprite null.
                var loadedTexture = request.DownloadAsset;
                if (loadedTexture == null) { OnLoadFailed(spriteNameOrUrl, "loadFromUrl|textureFail"); }
                else
                {
                    // The sprite spans the whole texture; for example, a 128×64 texture gives
                    // Rect(0, 0, 128, 64) with a centred pivot.
                    loadedSprite = Sprite.Create(loadedTexture, new Rect(0, 0, loadedTexture.width, loadedTexture.height), kDefaultCenter);
                    if (loadedSprite == null)
                    {
                        OnLoadFailed(spriteNameOrUrl, "loadFromUrl|spriteFail");
                    }
                    else if (shouldCache)
                    {
                        // Only URL sprites enter the cache; the asset path below never writes to
                        // it, whatever shouldCache says.
                        _cachedURLSprites[spriteNameOrUrl] = loadedSprite;
                    }
                }
            }
            else
            {
                var assetRequest = AssetManager.Instance.LoadAsset(spriteNameOrUrl, typeof(Sprite), true);
                // A request that finished synchronously skips the wait loop.
                if (!assetRequest.IsFinished)
                {
                    while (assetRequest.MoveNext())
                    {
                        if (stopWatch.ElapsedMilliseconds > GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.LoadAssetTrackingTimeout)
                        {
                            OnLoadFailed(spriteNameOrUrl, "assetLoadTimeout");
                            stopWatch.Reset();
                        }
                        yield return null;
                    }
                }
                loadedSprite = assetRequest.Asset<Sprite>();
                if(loadedSprite == null)
                {
                    OnLoadFailed(spriteNameOrUrl, "assetLoad");
                }
            }

            // Always invoked, with null on any failure, so waiting callers don't hang.
            callback(loadedSprite);
        }

        private static void OnLoadFailed(string spriteNameOrUrl, string loadFromUrl)
        {
            if (LoadFailed != null) { LoadFailed(spriteNameOrUrl + "|" + loadFromUrl); }
        }

        /// <summary>
        /// If the prefab fails to load, the callback is never called. No spinner appears, and the
        /// key stays registered until RemoveLoadingSpinner clears it.
        /// </summary>
        private static IEnumerator GetLoadingSpinnerPrefabCoroutine(Action<GameObject> callback)
        {
            var assetLoadRequest = AssetManager.Instance.LoadAsset(kLoadingSpinnerPrefabName, null, true);
            while (assetLoadRequest.MoveNext()) { yield return null; }

            var prefab = assetLoadRequest.Asset<GameObject>();
            if (prefab != null)
            {
                callback(prefab);
            }
        }

        /// <summary>
        /// The key check stops a spinner from attaching after its load has already ended. Passing
        /// false to SetParent keeps the spinner's local layout relative to the component.
        /// </summary>
        private static void AddLoadingSpinner(GameObject spinner, Component component)
        {
            if (_imagesWithActiveLoadingSpinnerLoads.ContainsKey(component.GetInstanceID()))
            {
                _imagesWithActiveLoadingSpinnerLoads[component.GetInstanceID()] = spinner;
                spinner.transform.SetParent(component.gameObject.transform, false);
            }
        }

        /// <summary>
        /// The spinner goes back to the shared pool under the prefab name, or is destroyed if
        /// AddObject returns false. The key is removed even when no spinner was attached yet, which
        /// cancels a pending prefab attach.
        /// </summary>
        private static void RemoveLoadingSpinner(Component component)
        {
            GameObject spinner = null;
            if (_imagesWithActiveLoadingSpinnerLoads.TryGetValue(component.GetInstanceID(), out spinner))
            {
                if (spinner != null && !ObjectPoolFactory.GetObjectPool(string.Empty).AddObject(spinner, kLoadingSpinnerPrefabName, 10))
                {
                    GameObject.Destroy(spinner);
                }
                _imagesWithActiveLoadingSpinnerLoads.Remove(component.GetInstanceID());
            }
        }

        /// <summary>
        /// The background is loaded and awaited first; the pressed and disabled sprites then load
        /// in parallel.
        /// </summary>
        private static IEnumerator LoadButtonSprites(Button buttonComponent, string backgroundSpriteName, string pressedSpriteName, string disabledSpriteName, Action<bool> callback, bool shouldCache)
        {
            Sprite packedSpriteReference = PackedSpriteCodex.Instance.GetPackedSpriteReferenceIfAvailable(backgroundSpriteName);
            // Expects an Image on the button's own GameObject.
            var backgroundImage = buttonComponent.gameObject.GetComponent<Image>();

            CoroutineHelper backgroundSpriteCoroutine = null;
            if (packedSpriteReference != null)
            {
                backgroundImage.sprite = packedSpriteReference;
            }
            else
            {
                // No spinner is shown here, and on failure the Image keeps its current sprite.
                backgroundSpriteCoroutine = CoroutineHelper.StartCoroutine(LoadImageSpriteCoroutine(backgroundImage, backgroundSpriteName, false, false, shouldCache, loadedSprite =>
                {
                    if (backgroundImage != null && loadedSprite != null)
                    {
                        backgroundImage.sprite = loadedSprite;
                    }
                }));
            }
            // A null coroutine means the packed sprite was already applied.
            while (backgroundSpriteCoroutine != null && backgroundSpriteCoroutine.IsRunning()) { yield return null; }

            Sprite pressedSprite = null;
            Sprite disabledSprite = null;
            CoroutineHelper pressedSpriteCoroutine = null;
            CoroutineHelper disabledSpriteCoroutine = null;

            if (!string.IsNullOrEmpty(pressedSpriteName))
            {
                pressedSprite = PackedSpriteCodex.Instance.GetPackedSpriteReferenceIfAvailable(pressedSpriteName);
                if (pressedSprite == null)
                {
                    // Loads through LoadTextureImageSprite directly, so the URL cache is not
                    // consulted for these states.
                    pressedSpriteCoroutine = CoroutineHelper.StartCoroutine(LoadTextureImageSprite(pressedSpriteName, false, shouldCache, loadedSprite =>
                    {
                        pressedSprite = loadedSprite;
                    }));
                }
            }

            if (!string.IsNullOrEmpty(disabledSpriteName))
            {
                disabledSprite = PackedSpriteCodex.Instance.GetPackedSpriteReferenceIfAvailable(disabledSpriteName);
                if (disabledSprite == null)
                {
                    disabledSpriteCoroutine = CoroutineHelper.StartCoroutine(LoadTextureImageSprite(disabledSpriteName, false, shouldCache, loadedSprite =>
                    {
                        disabledSprite = loadedSprite;
                    }));
                }
            }

            // Waits until both optional loads have ended, whichever finishes last.
            while ((pressedSpriteCoroutine != null && pressedSpriteCoroutine.IsRunning()) ||
                (disabledSpriteCoroutine != null && disabledSpriteCoroutine.IsRunning()))
            {
                yield return null;
            }


            // The whole SpriteState is replaced. Its other states come from a fresh SpriteState,
            // so any highlighted or selected sprite set earlier is cleared.
            if (pressedSprite != null || disabledSprite != null)
            {
                SpriteState state = new SpriteState();
                state.pressedSprite = pressedSprite;
                state.disabledSprite= disabledSprite;
                buttonComponent.spriteState = state;
            }

            // Reports true even if the background or state sprites failed to load.
            callback(true);
        }
    }
}
