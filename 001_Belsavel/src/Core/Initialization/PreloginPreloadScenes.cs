using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace Belsavel.Core.Initialization
{
/// <summary>
/// Pre login preload scenes run before log in and after loading the client manifest.
/// This has the benefit of load-balancing the time we need to sit on a black screen
/// waiting for content to download. This isn't ideal but it helps testing. In the
/// future we can make sure this is more graceful and not a black screen.
/// </summary>
public class PreloginPreloadScenes : MonoBehaviour
{
    /// <summary>
    /// Disabled flag used to not load scenes when for some reason one of them failed to load
    /// such as a connection error.
    /// </summary>
    private static bool _disabled = false;

    /// <summary>
    /// When loading resources from the hard drive you should avoid loading assets from the
    /// resources folder that are located inside a bundle. Because that would potentially
    /// mean we double cache or double load assets. It could be prudent to have some editor
    /// scripts that check this.
    /// </summary>
    public string resourcesPreloadScene = "resources_preload_scene";

    /// <summary>
    /// By moving these scenes CPU processing heavy scenes into the streaming assets folder
    /// we allow for additional options in loading such as storing some assets in the file
    /// system. After CRC checking streaming assets can now always be loaded from assets
    /// directly. Which also allows for loading async in the future.
    /// </summary>
    public string streamingAssetsPreloadScene = "streaming_assets_preload_scene";
    /// <summary>
    /// Asset bundle that must be cached and loaded before the streaming assets scene can be opened
    /// by name.
    /// </summary>
    public string streamingAssetsPreloadSceneBundleName = "scenes";
    
    #region Unity
    
    private void Awake()
    {
        // Subscribed in Awake so a connection error raised before the manifest event still sets
        // the static disabled flag.
        ConnectionErrorHandler.OnConnectionError +=
            HandleOnConnectionError;
        AssetManager.OnClientManifestPreloaded +=
            HandleOnClientManifestPreloaded;
    }

    private void OnDestroy()
    {
        AssetManager.OnClientManifestPreloaded -=
            HandleOnClientManifestPreloaded;

        ConnectionErrorHandler.OnConnectionError -=
            HandleOnConnectionError;
    }
    
    #endregion

    #region Preload

    /// <summary>
    /// Runs once per client manifest preload event; each scene is skipped when its name is empty or
    /// a connection error has already been seen.
    /// </summary>
    private void LoadPreloadScenes()
    {
        if (!string.IsNullOrEmpty(resourcesPreloadScene) && !_disabled)
        {
            // Loaded additively so the current init scene stays alive alongside the preload scene.
            SceneManager.LoadSceneAsync(resourcesPreloadScene, LoadSceneMode.Additive);
        }
        
        if (!string.IsNullOrEmpty(streamingAssetsPreloadScene) && !_disabled)
        {
            StartCoroutine(LoadStreamingAssetsScene());
        }
    }

    private IEnumerator LoadStreamingAssetsScene()
    {
        // The request may be null, in which case no scene is loaded and the coroutine just ends.
        IAsyncRequest request = AssetManager.Instance.CacheLoader(streamingAssetsPreloadSceneBundleName, true, true);
        if (request != null)
        {
            // Polls once per frame until the cache load finishes, with no timeout of its own.
            while (!request.IsFinished)
            {
                yield return null;
            }

            if (string.IsNullOrEmpty(request.Error))
            {
                // Success
                IAssetLoader scenesBundleLoader = AssetManager.Instance.GetCachedLoader(streamingAssetsPreloadSceneBundleName);
                if (scenesBundleLoader != null)
                {
                    // Bundle assets are loaded before the scene is opened; the bundle is then
                    // unloaded with false so the loaded scene's assets stay in memory.
                    scenesBundleLoader.LoadAllAssets();
                    SceneManager.LoadScene(streamingAssetsPreloadScene, LoadSceneMode.Additive);
                    // The scene finishes loading on the next frame, so wait before unloading the bundle.
                    yield return null;
                    scenesBundleLoader.Unload(false);
                }
            }
        }
        yield return null;
    }

    #endregion

    #region Event Handlers
    
    private void HandleOnConnectionError()
    {
        // Static, so it stays set for every later instance for the rest of the app session.
        _disabled = true;
    }

    private void HandleOnClientManifestPreloaded()
    {
        LoadPreloadScenes();
    }
    #endregion
}
}
