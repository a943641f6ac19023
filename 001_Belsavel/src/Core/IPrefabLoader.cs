using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Core
{
    /// <summary>
    /// Event args for use when prefab loading fails.
    /// </summary>
    public class PrefabLoaderFailureEventArgs : System.EventArgs
    {
        /// <summary>
        /// The name of the prefab which failed to load.
        /// </summary>
        public string prefabName;

        /// <summary>
        /// Initializes a new instance of the <see cref="Belsavel.Core.PrefabLoaderFailureEventArgs"/> class.
        /// </summary>
        /// <param name="prefabName">Prefab name.</param>
        public PrefabLoaderFailureEventArgs(string prefabName)
        {
            // Name of the prefab that failed, passed to the failure callback.
            this.prefabName = prefabName;
        }
    }

    /// <summary>
    /// PrefabLoader interface for loading and instantiating a Prefab from the bundle.
    /// </summary>
    public interface IPrefabLoader
    {
        /// <summary>
        /// Loads and instantiates a loaded Prefab. If the Prefab cannot be found, this method
        /// attempts to download the Prefab to the current asset bundle first.
        /// </summary>
        /// <param name="prefabName">the file name of the Prefab with the extension (e.g. GameOverDialog.prefab)</param>
        /// <param name="instantiateParent">The parent to instantiate the prefab to- if null, instantiates to the Engine.</param>
        /// <param name="onPrefabLoadFailed">Callback when prefab fails to download.  Optional.</param>
        /// <param name="extraBundleToDownload"></param>
        /// <returns>The Prefab if loaded & downloaded, null otherwise.</returns>
        GameObject LoadAndInstantiatePrefab(string prefabName, Transform instantiateParent = null, System.EventHandler<PrefabLoaderFailureEventArgs> onPrefabLoadFailed = null, string extraBundleToDownload = null);
        
        /// <summary>
        /// Downloads and caches a prefab into the downloaded asset bundle.  Invokes the specified callback
        /// with whether the asset bundle containing the prefab was downloaded.
        /// </summary>
        /// <param name="prefabName">Prefab name.</param>
        /// <param name="extraBundleToDownload"></param>
        /// <param name="callback">Callback.</param>
        /// <param name="callBackParam">Object to be passed to the callback method</param>
        void CacheForPrefab(string prefabName, string extraBundleToDownload, DownloadManager.DownloadCallback callback, object callBackParam = null);

        /// <summary>
        /// Downloads and caches a prefab into the specified asset bundle index.  Invokes the specified callback
        /// with whether the asset bundle containing the prefab was downloaded.
        /// </summary>
        /// <param name="prefabName">Prefab name.</param>
        /// <param name="assetBundleIndex">Asset bundle index.</param>
        /// <param name="callback">Callback.</param>
        /// <param name="callBackParam">Object to be passed to the callback method</param>
        void CacheForPrefab(string prefabName, string assetBundleIndex, DownloadManager.DownloadCallbackMulti callback, object callBackParam = null);
    }
}
