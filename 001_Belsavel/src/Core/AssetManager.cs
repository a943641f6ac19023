/*
 * Loads asset bundle manifests and serves asset load requests from them. There are two kinds of
 * manifest: dependency manifests, which list the bundles each bundle depends on, and location
 * manifests, which map an asset key to a bundle name and a path inside it. They come from server
 * downloads, from the download cache for a stored version hash, or from copies bundled in
 * Resources, and are combined into one AssetManifest. LoadAsset maps a key through the LOD
 * registry to a bundle loader, downloads that bundle and its dependencies on demand, and queues
 * requests until they are in memory. Loaders live in _assetLoaders by bundle name, and timed or
 * memory-warning sweeps unload idle ones.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.IO;

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Belsavel.Core.Initialization;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
    /// <summary>
    /// Unity component that one scene object is expected to carry. Initialize or
    /// InitializeBeforeLogin must finish building _manifest before any load call succeeds; until
    /// then load calls return error requests.
    /// </summary>
    public class AssetManager : MonoBehaviour, IInitializable
    {
        public const string kHasCachedManifestsKey = "assetManager.hasCachedManifests";

        private string kBundleManifestName = "androidBootstrapDependencyManifest";
        /// <summary>
        /// Resources path of the protobuf location manifest for assets shipped in StreamingAssets.
        /// </summary>
        private const string kResourceStreamingAssetsBundle = "Manifest/streamingAssetsManifest_pb";
        private string kServerManifestPath = "Manifest/androidAssetBundleManifest";
        /// <summary>
        /// Resources path of the protobuf location manifest for assets shipped under Resources.
        /// </summary>
        private const string kResourceBundleProtobuf = "Manifest/resourceManifest_pb";
        /// <summary>
        /// Filled from the downloaded bundle. On the bootstrap path, when no download happened, it
        /// is replaced by the client manifest.
        /// </summary>
        private AssetBundleManifest _serverDependencyManifest = null;
        private AssetBundleManifest _clientDependencyManifest = null;
        /// <summary>
        /// Location manifest from the server, or from Resources on the bootstrap path.
        /// IsPrefabServerAsset looks up keys here.
        /// </summary>
        private Dictionary<string, AssetMetaInfoMessage> _serverLocationManifest = null;
        private Dictionary<string, AssetMetaInfoMessage> _clientResourceManifest = null;
        private Dictionary<string, AssetMetaInfoMessage> _clientStreamingAssetsManifest = null;
        /// <summary>
        /// Loader names that IsLoaderFinishedDownloading treats as always present, because they
        /// never come from a download.
        /// </summary>
        private static readonly HashSet<string> kReservedPaths = new HashSet<string>(new string[] { kResourceLoader, kStreamingData, kPersistentData });
        private const string kAssetMetaInfoBundleProtobufName = "assetBundleManifest_pb";
        /// <summary>
        /// Name of the TextAsset inside the downloaded location bundle that holds the protobuf
        /// bytes.
        /// </summary>
        private const string kAssetMetaInfoProtobufFileName = kAssetMetaInfoBundleProtobufName + ".bytes";
        /// <summary>
        /// PlayerPrefs key prefix for the version hash of the last server manifests loaded
        /// successfully.
        /// </summary>
        private const string kCachedSdvHashKey = "assetmanager.cachedSdvHashKey";

        /// <summary>
        /// Combined manifest that every lookup goes through. While it is null, load calls fail and
        /// IsInitialized is false.
        /// </summary>
        private AssetManifest _manifest = null;

        private AssetLODRegistry _LODRegistry = null;

        private const string kResourceLoader = "Resources";
        private const string kStreamingData = "StreamingData";
        private const string kPersistentData = "PersistentData";
        /// <summary>
        /// Bundle name to loader. An entry means the bundle is loaded in memory, and
        /// IsLoaderFullyLoaded checks these keys. Sweeps and unload calls remove entries.
        /// </summary>
        private Dictionary<string, IAssetLoader> _assetLoaders = null;

        /// <summary>
        /// Asset requests waiting for a bundle, keyed by bundle name. A key is present only while a
        /// LoadAssetBundle coroutine for that bundle runs, and that coroutine removes it at the
        /// end.
        /// </summary>
        private Dictionary<string, IList<DelayedAssetLoadRequest>> _downloadingAssetLoaders = null;
        /// <summary>
        /// At most one download-and-load coroutine per bundle name. The entry is removed when the
        /// coroutine ends, whether it succeeded or failed.
        /// </summary>
        private Dictionary<string, CoroutineHelper> _pendingAssetBundleRequests;

        /// <summary>
        /// Hash of the system data version whose server manifests are loaded or being loaded. It is
        /// also passed as the version to the download cache. Zero marks the bootstrapped location
        /// manifest.
        /// </summary>
        private int _sdvHash = 0;

        /// <summary>
        /// Set only by DownloadOrLoadManifestsFromCache. Cleared on a download failure, or by the
        /// queued action that finishes setup.
        /// </summary>
        private bool _isInitializing = false;
        /// <summary>
        /// Prevents a second Resources.UnloadUnusedAssets pass from starting while one is still
        /// running.
        /// </summary>
        private bool _isUnloadingUnusedAssets = false;

        // Properties

        public float assetLoaderMinTimeBeforeUnload = 10f;

        /// <summary>
        /// Idle time passed to each loader's UnloadIfNecessary during the periodic sweep.
        /// </summary>
        public float assetCacheUnloadTime = 10f;

        /// <summary>
        /// Idle time used instead on a memory warning, so more loaders qualify for unloading.
        /// </summary>
        public float assetCacheUnloadTimeMemoryWarning = 1f;

        /// <summary>
        /// Delay and period for the repeating sweep. InvokeRepeating reads it only when the
        /// manifests finish loading.
        /// </summary>
        public float assetGCInterval = 10f;

        /// <summary>
        /// Minimum seconds between two UnloadUnusedAssets passes, unless packed sprite references
        /// were released.
        /// </summary>
        public float resourceUnloadCooldown = 10f;

        public bool disableOnGameContextUpdated = false;

        public bool periodicGarbageCollectionEnabled;

        public bool memoryWarningGarbageCollectionEnabled;

        public bool initializeOnStart = false;

        public bool assetCacheUnloadAllLoadedObjects = false;

        /// <summary>
        /// When set, IsInitialized also needs the server manifest, and InitializeBeforeLogin always
        /// takes the bootstrap-or-cache path.
        /// </summary>
        public bool preloadAssetsDuringLogin = false;

        // By default, assets will be preloaded inside the assetbundles after it is downloaded
        public bool shouldPreloadDownloadedAssetBundles = true;

        /// <summary>
        /// True once downloaded server manifests are part of _manifest.
        /// LoadManifestsFromBootstrapOrCache resets it even when it reads cached ones.
        /// </summary>
        private bool _hasLoadedServerManifest = false;
        /// <summary>
        /// Errors are appended to this string; an empty value means no failure.
        /// </summary>
        private string _initializeErrorMessage;

        /// <summary>
        /// Time.time when the last UnloadUnusedAssets pass finished.
        /// </summary>
        private float _lastResourceUnloadTime = 0;

        public AssetLODRegistry LODRegistry { get { return _LODRegistry; } }

        #region Initialization

        /// <summary>
        /// Zero means not read yet, so a stored value of zero makes every access read PlayerPrefs
        /// again.
        /// </summary>
        private static int _cachedSdvHash = 0;
        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public static event Action OnServerManifestLoaded = () => { };
        public static event Action OnClientManifestPreloaded = () => { };

        /// <summary>
        /// True only when a hash has been stored and both server manifests for that hash are
        /// already in the download cache. InitializeBeforeLogin uses it to pick the cache over the
        /// Resources copies.
        /// </summary>
        public static bool HasCachedManifest()
        {
            return CachedSdvHash != 0 && DownloadManager.Instance.IsAssetBundleDownloaded(ServerDependencyManifestUrl, CachedSdvHash) &&
                DownloadManager.Instance.IsAssetBundleDownloaded(ServerLocationManifestUrl, CachedSdvHash);
        }

        /// <summary>
        /// Normally true as soon as any manifest is built. With preloadAssetsDuringLogin, a
        /// manifest built only from bootstrap data is not enough.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (preloadAssetsDuringLogin && !HasLoadedServerManifest)
                    return false;

                return _manifest != null;
            }
        }

        public bool HasLoadedServerManifest { get { return _hasLoadedServerManifest; } }

        public bool InitializedFailed { get { return !string.IsNullOrEmpty(InitializeErrorMessage); } }
        public string InitializeErrorMessage { get { return this._initializeErrorMessage; } }

        /// <summary>
        /// Relative download path made by Path.Combine of the content version and the OS name.
        /// </summary>
        private static string ServerDependencyManifestUrl
        {
            get { return System.IO.Path.Combine(AppConfig.Instance.ContentVersion, DeviceUtils.Instance.OSName); }
        }

        private static string ServerLocationManifestUrl
        {
            // Same content-version folder, with the location manifest bundle name as the last
            // part.
            get { return System.IO.Path.Combine(AppConfig.Instance.ContentVersion, kAssetMetaInfoBundleProtobufName); }
        }

        /// <summary>
        /// Backed by PlayerPrefs under the prefix key plus a fixed suffix. The setter writes both
        /// PlayerPrefs and the static cache.
        /// </summary>
        private static int CachedSdvHash
        {
            get
            {
                if (_cachedSdvHash == 0)
                {
                    _cachedSdvHash = PlayerPrefs.GetInt(kCachedSdvHashKey + "1.0");
                }
                return _cachedSdvHash;
            }
            set
            {
                PlayerPrefs.SetInt(kCachedSdvHashKey + "1.0", value);
                _cachedSdvHash = value;
            }
        }
        #endregion

        /// <summary>
        /// Iterator methods cannot take out or ref parameters, so the download iterator returns its
        /// bytes through this holder.
        /// </summary>
        internal class ByteArrayContainer
        {
            public byte[] byteArray;
        }

        private static AssetManager _instance;
        /// <summary>
        /// Set in Awake and cleared in OnDestroy. If several instances wake, the last one is kept.
        /// </summary>
        public static AssetManager Instance
        {
            get { return _instance; }
        }

        public static bool IsInstantiated()
        {
            return _instance != null;
        }

#region Setup
        /// <summary>
        /// Creates every collection before Start or any handler can touch them. The memory-warning
        /// and game-context handlers are unsubscribed again in OnDestroy.
        /// </summary>
        private void Awake()
        {
            _instance = this;
            this._initializeErrorMessage = string.Empty;

            this._assetLoaders = new Dictionary<string, IAssetLoader>();
            this._downloadingAssetLoaders = new Dictionary<string, IList<DelayedAssetLoadRequest>>();
            this._pendingAssetBundleRequests = new Dictionary<string, CoroutineHelper>();
            this._LODRegistry = new AssetLODRegistry();

            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;

            DeviceUtils.DidReceiveMemoryWarning += HandleDidReceiveMemoryWarning;
        }

        void Start()
        {
            if (initializeOnStart)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Unloads the bundles but keeps objects already loaded from them. The loaders are not
        /// removed from the dictionary.
        /// </summary>
        void OnDestroy()
        {
            this.UnloadAllAssetBundles(false, false);

            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            DeviceUtils.DidReceiveMemoryWarning -= HandleDidReceiveMemoryWarning;
            _instance = null;
        }

        /// <summary>
        /// Applies the cache limits when AppConstants change. When the system data version changes,
        /// it re-runs Initialize, but only if initialization has already happened or is under way,
        /// so the login flow alone drives the first load.
        /// </summary>
        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            if (disableOnGameContextUpdated)
            {
                return;
            }
			if (updatedKeys.ContainsKey("AppConstants"))
			{				
				var model = updatedKeys["AppConstants"] as AppConstants.ISharedConstants;
				if (model != null)
				{
					// Only positive values replace Unity's cache settings; zero or negative leaves
					// them as they are.
					if (model.SharedConstants.cacheMaximumAvailableDiskSpace > 0)
					{
						Caching.maximumAvailableDiskSpace = model.SharedConstants.cacheMaximumAvailableDiskSpace;
					}
					if (model.SharedConstants.cacheExpirationDelay > 0)
					{
						Caching.expirationDelay = model.SharedConstants.cacheExpirationDelay;
					}
				} 
			}

            if (!updatedKeys.ContainsKey("SystemDataVersion"))
                return;

            string sdv = GameContextModel<string, SystemDataVersion>.Instance.SDV;
            if (sdv == null || sdv == string.Empty)
                return;

            // Before the first initialization, a version update alone does not start loading.
            if (!IsInitialized && !_isInitializing)
                return;

            Initialize();
        }

#endregion Setup

        /// <summary>
        /// Adds the prefab extension to the name and checks only the server location manifest, so
        /// that manifest must already be loaded.
        /// </summary>
        public bool IsPrefabServerAsset(string prefabName)
        {
            return _serverLocationManifest.ContainsKey(prefabName + ".prefab");
        }

#region Loading

        public void Initialize()
        {
            // Only the hash of the version string is kept; a matching hash with no failed attempt
            // means the server manifest for this version was already loaded, so a repeat call with
            // the same version returns without downloading.
            var newSDVHash = GameContextModel<string, SystemDataVersion>.Instance.SDV.GetHashCode();
            if (newSDVHash == _sdvHash && !InitializedFailed) // Server manifest is already cached
                _hasLoadedServerManifest = true;

            // Returns early only when a manifest exists for the same version and no failure was
            // recorded. For example, if the version is unchanged but the last download failed,
            // InitializedFailed is true and the download runs again.
            if (IsInitialized == true && newSDVHash == this._sdvHash && !InitializedFailed)
            {
                return;
            }
            this._sdvHash = newSDVHash;
            // Registers the Resources loader first, so assets mapped to the Resources bundle name
            // load without a download.
            AddResourceLoader();
            CoroutineHelper.StartCoroutineWithBehaviour(this.DownloadOrLoadManifestsFromCache(), this, null, false);
        }

        /// <summary>
        /// Three cases. With preloadAssetsDuringLogin, the bootstrap-or-cache coroutine runs, and
        /// it chooses by itself. Without a cached manifest, the same coroutine falls back to
        /// Resources. With a cached manifest, the server manifests are loaded straight from the
        /// cache under the stored hash.
        /// </summary>
        public void InitializeBeforeLogin()
        {
            AddResourceLoader();
            if (preloadAssetsDuringLogin)
            {
                CoroutineHelper.StartCoroutineWithBehaviour(this.LoadManifestsFromBootstrapOrCache(), this, null, false);
            }
            else if (!HasCachedManifest())
            {
                CoroutineHelper.StartCoroutineWithBehaviour(this.LoadManifestsFromBootstrapOrCache(), this,
                                                                                null, false);
            }
            else
            {
                DownloadServerManifest();
            }
           
        }

        public void DownloadServerManifest()
        {
            // Uses the stored hash, so the download cache can serve the bundles already saved for
            // that version.
            this._sdvHash = CachedSdvHash;
            CoroutineHelper.StartCoroutineWithBehaviour(this.DownloadOrLoadManifestsFromCache(), this, null, false);
        }
        /// <summary>
        /// This is called before login occurs, and sets everything.
        /// </summary>
        private IEnumerator LoadManifestsFromBootstrapOrCache()
        {
            this._initializeErrorMessage = string.Empty;
            this._hasLoadedServerManifest = false;
            // Cached path: the same download calls are used, but with the stored hash, so the
            // bundles come from the download cache. A failure at either download ends the
            // coroutine with no manifest built.
            if (HasCachedManifest())
            {
                this._sdvHash = CachedSdvHash;
                foreach (var step in DownloadServerDependencyManifest())
                {
                    yield return step;
                }

                if (_serverDependencyManifest == null)
                {
                    yield break;
                }

                var serverManifestByteArrayContainer = new ByteArrayContainer();
                foreach (var step in DownloadLocationServerManifest(serverManifestByteArrayContainer))
                {
                    yield return step;
                }
                if (serverManifestByteArrayContainer.byteArray == null)
                {
                    yield break;
                }
                this._serverLocationManifest = DeserializeManifest(serverManifestByteArrayContainer.byteArray);
            }
            else
            {
                if (!this.LoadBootstrappedLocationManifest())
                {
                    yield break;
                }
                // Zero marks bootstrap data, so the next Initialize with a real version hash does
                // not match and downloads the server manifests.
                this._sdvHash = 0;
            }

            // If the client dependency manifest loads and no server one was fetched, the client
            // one is used for both.
            if (LoadClientDependencyManifest())
            {
                if (_serverDependencyManifest == null)
                {
                    _serverDependencyManifest = _clientDependencyManifest;
                }
            }
            else
            {
                LogErrorAndLeaveBreadcrumb("AssetManager failed to load client dependency manifest");
            }

            if (this._clientDependencyManifest == null && this._serverDependencyManifest == null)
            {
                var error = "AssetManager failed to load both client and server dependency manifests";
                this._initializeErrorMessage += error;
                LogErrorAndLeaveBreadcrumb(error);
                yield break;
            }

            // The client location manifest is required. A missing streaming-assets manifest passes
            // null, which DeserializeManifest turns into an empty dictionary.
            var clientManifestByteArray = ReadClientLocationManifestBytes();
            if (clientManifestByteArray == null)
            {
                yield break;
            }

            this._clientResourceManifest = DeserializeManifest(clientManifestByteArray);

            var clientManifestStreamingAssetsByteArray = ReadStreamingAssetsManifestBytes();

            this._clientStreamingAssetsManifest = DeserializeManifest(clientManifestStreamingAssetsByteArray);
            this._manifest = AssetManifestFactory.MakeAssetManifest();
            this._manifest.Initialize(this._serverDependencyManifest, this._clientDependencyManifest, this._serverLocationManifest, this._clientResourceManifest, this._clientStreamingAssetsManifest);

            // Configures LOD only after the manifest exists, because the registry reads from it.
            this._LODRegistry.Configure(_manifest);
            OnClientManifestPreloaded();

            // Cancels any earlier repeating sweep before scheduling a new one, so only one
            // schedule runs.
            CancelInvoke();
            InvokeRepeating("GarbageCollectLoadedAsset", assetGCInterval, assetGCInterval);
        }

        /// <summary>
        /// The Resources TextAsset holds an asset bundle. It is loaded from memory, the manifest
        /// object is taken out, and the bundle is unloaded with false so that object stays valid.
        /// On failure the field stays null and false is returned.
        /// </summary>
        private bool LoadClientDependencyManifest()
        {
            this._clientDependencyManifest = null;
            TextAsset manifestWrapper = Resources.Load<TextAsset>(kBundleManifestName);
            if (manifestWrapper != null)
            {
                AssetBundle manifestBundle = AssetBundle.LoadFromMemory(manifestWrapper.bytes);
                this._clientDependencyManifest = manifestBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                manifestBundle.Unload(false);
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Loaded client dependency manifest"));
            }
            else
            {
                var error = "AssetManager failed to load client dependency manifest";
                LogErrorAndLeaveBreadcrumb(error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the client dependency manifest, a missing bootstrap location manifest also sets
        /// the init error message.
        /// </summary>
        private bool LoadBootstrappedLocationManifest()
        {
            TextAsset serverManifest = Resources.Load<TextAsset>(kServerManifestPath);
            if (serverManifest != null)
            {
                this._serverLocationManifest = DeserializeManifest(serverManifest.bytes);
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Loaded bootstrapped server manifest"));
            }
            else
            {
                var error = "Assetmanager failed to load bootstrap location manifest";
                this._initializeErrorMessage += error;
                LogErrorAndLeaveBreadcrumb(error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the asset is missing; both callers treat that as skip or stop.
        /// </summary>
        private byte[] ReadClientLocationManifestBytes()
        {
            var TextAsset = Resources.Load<TextAsset>(kResourceBundleProtobuf);
            if (TextAsset == null)
            {
                LogErrorAndLeaveBreadcrumb(string.Format("AssetManager client location manifest not loaded properly. Path: {0}", kResourceBundleProtobuf));
                return null;
            }
            return TextAsset.bytes;
        }

        /// <summary>
        /// Written as an IEnumerable so callers can foreach over it and yield its steps inside
        /// their own coroutine. The result is left in _serverDependencyManifest, which is null on
        /// failure, with the error appended.
        /// </summary>
        private IEnumerable DownloadServerDependencyManifest()
        {
            DownloadRequest<AssetBundle> request = DownloadManager.Instance.DownloadAssetBundle(ServerDependencyManifestUrl, this._sdvHash);
            yield return CoroutineHelper.StartCoroutineWithBehaviour(request, this, null, false);

            this._serverDependencyManifest = null;
            if (request.DownloadAsset != null)
            {
                AssetBundle manifestBundle = request.DownloadAsset;
                this._serverDependencyManifest = manifestBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                manifestBundle.Unload(false);
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Downloaded dependency server manifest"));
            }
            else
            {
                string error = "No Manifest";
                if (request.Error != null)
                {
                    error = request.Error;
                }
                this._initializeErrorMessage += error;
                LogErrorAndLeaveBreadcrumb(string.Format("AssetManager failed to download server dependency manifest. Error: {0}", error));
                yield break;
            }
        }

        /// <summary>
        /// Same pattern as the dependency download, but the result is the raw protobuf bytes,
        /// handed back in the container. They are null on failure.
        /// </summary>
        private IEnumerable DownloadLocationServerManifest(ByteArrayContainer serverManifestByteArrayContainer)
        {
            DownloadRequest<AssetBundle> assetManifestRequest = DownloadManager.Instance.DownloadAssetBundle(ServerLocationManifestUrl, this._sdvHash);
            yield return CoroutineHelper.StartCoroutineWithBehaviour(assetManifestRequest, this, null, false);

            serverManifestByteArrayContainer.byteArray = null;
            if (assetManifestRequest.DownloadAsset != null)
            {
                AssetBundle bundle = assetManifestRequest.DownloadAsset;
                TextAsset serverManifestBytes = bundle.LoadAsset<TextAsset>(kAssetMetaInfoProtobufFileName);
                serverManifestByteArrayContainer.byteArray = serverManifestBytes.bytes;
                bundle.Unload(false);
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Downloaded location server manifest"));
            }
            else
            {
                string error = "No Manifest";
                if (assetManifestRequest.Error != null)
                {
                    error = assetManifestRequest.Error;
                }
                this._initializeErrorMessage += error;
                LogErrorAndLeaveBreadcrumb(string.Format("AssetManager failed to download server location manifest. Error: {0}", error));
                yield break;
            }
        }

        private byte[] ReadStreamingAssetsManifestBytes()
        {
            var TextAsset = Resources.Load<TextAsset>(kResourceStreamingAssetsBundle);
            if (TextAsset != null)
            {
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Read streaming assets manifest bytes"));
                return TextAsset.bytes;
            }
            else
            {
                LogErrorAndLeaveBreadcrumb("AssetManager failed to load streaming asset manifest");
                return null;
            }
        }



        // Call this function to check if the manager is done required loading.
        // It will be called internally and when required blocks for the initialization to like
        // if the object was not initialized. It will return if it hasn't started or doesn't
        // finish within 10 seconds
        private const float kWaitForInitializationTimout = 10f;
        /// <summary>
        /// Checks every half second. It ends when the flag clears or 10 seconds pass, so the caller
        /// must test the flag again.
        /// </summary>
        private IEnumerator WaitForInitializationToFinish()
        {
            // make so we will wait in one frame
            yield return 0;

            var timeoutTime = Time.time + kWaitForInitializationTimout;
            while (_isInitializing && Time.time < timeoutTime)
            {
                yield return new WaitForSeconds(.5f);
            }
        }

        /// <summary>
        /// Downloads both server manifests for _sdvHash, reads the client manifests, parses the
        /// location data on a worker thread, then queues the final setup. The coroutine ends right
        /// after the thread starts; completion is signalled by OnServerManifestLoaded.
        /// </summary>
        private IEnumerator DownloadOrLoadManifestsFromCache()
        {
            if (_isInitializing == true)
            {
                yield return CoroutineHelper.StartCoroutineWithBehaviour(this.WaitForInitializationToFinish(), this,
                    null, false);
                // Still busy after the wait: this call gives up rather than run two
                // initializations at once.
                if (_isInitializing == true)
                {
                    LogErrorAndLeaveBreadcrumb("Failed to initialize another initialization is in process: "
                                            + _sdvHash);
                    yield break;
                }
            }

            _isInitializing = true;
            this._initializeErrorMessage = string.Empty;

            foreach (var step in DownloadServerDependencyManifest())
            {
                yield return step;
            }

            // The flag is cleared on each early exit, so a later Initialize can try again.
            if (_serverDependencyManifest == null)
            {
                _isInitializing = false;
                yield break;
            }

            var serverManifestByteArrayContainer = new ByteArrayContainer();
            foreach (var step in DownloadLocationServerManifest(serverManifestByteArrayContainer))
            {
                yield return step;
            }
            if (serverManifestByteArrayContainer.byteArray == null)
            {
                _isInitializing = false;
                yield break;
            }

            // A missing client dependency manifest is only logged here; the server one is enough
            // to continue.
            if (LoadClientDependencyManifest() == false)
            {
                LogErrorAndLeaveBreadcrumb("AssetManager failed to load client dependency manifest");
            }

            byte[] clientManifestByteArray = null;
            // Client location manifests ship with the app, so they are read and parsed only once
            // and kept across re-initializations.
            if (this._clientResourceManifest == null)
            {
                clientManifestByteArray = ReadClientLocationManifestBytes();
            }
            byte[] clientManifestStreamingAssetsByteArray = null;
            if (this._clientStreamingAssetsManifest == null)
            {
                clientManifestStreamingAssetsByteArray = ReadStreamingAssetsManifestBytes();
            }

            // The processor is captured before the thread starts, so the worker uses this
            // reference.
            var processor = ThreadEventProcessor.Instance;

            // The protobuf parsing runs on a separate thread. The steps that build the manifest,
            // schedule the sweep and raise the event are handed to the processor as one action.
            Thread parseManifestThread = new Thread(() =>
            {
                this._serverLocationManifest = DeserializeManifest(serverManifestByteArrayContainer.byteArray);
                if (this._clientResourceManifest == null && clientManifestByteArray != null)
                {
                    this._clientResourceManifest = DeserializeManifest(clientManifestByteArray);
                }

                if (this._clientStreamingAssetsManifest == null && clientManifestStreamingAssetsByteArray != null)
                {
                    this._clientStreamingAssetsManifest = DeserializeManifest(clientManifestStreamingAssetsByteArray);
                }

                processor.AddAction(() =>
                {
                    this._manifest = AssetManifestFactory.MakeAssetManifest();
                    this._manifest.Initialize(this._serverDependencyManifest, this._clientDependencyManifest, this._serverLocationManifest, this._clientResourceManifest, this._clientStreamingAssetsManifest);
                    CancelInvoke();
                    InvokeRepeating("GarbageCollectLoadedAsset", assetGCInterval, assetGCInterval);
                    // The hash is stored only after success, so HasCachedManifest on a later run
                    // points at this version.
                    CachedSdvHash = this._sdvHash;
                    _hasLoadedServerManifest = true;

                    // The flag is cleared only here on success, so WaitForInitializationToFinish
                    // keeps waiting through the parsing.
                    this._isInitializing = false;
                    this._LODRegistry.Configure(_manifest);
                    OnServerManifestLoaded();
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("AssetManager loaded manifests"));
                });
            });

            parseManifestThread.Start();
        }
#endregion


#region AssetLoading


        /// <summary>
        /// Idempotent: the Resources loader is added once and kept for the object's lifetime.
        /// </summary>
        private void AddResourceLoader()
        {
            if (!this._assetLoaders.ContainsKey(kResourceLoader))
            {
                var resourcesLoader = new ResourcesLoader(kResourceLoader);
                this._assetLoaders[kResourceLoader] = resourcesLoader;
            }
        }

        /// <summary>
        /// The key is first mapped through the LOD registry. Then there are three outcomes. If the
        /// bundle and every dependency are in memory, the asset loads at once, async when shared
        /// constants ask for it. If a download is allowed or already cached, a delayed request is
        /// queued. Otherwise an error request comes back.
        /// </summary>
        public AssetLoadRequest LoadAsset(string assetKey, Type type = null, bool downloadIfNecessary = true)
        {
            if (this._manifest == null)
            {
                return CreateAssetLoadRequestError("Trying to load an asset before the asset manager is initialized");
            }

            if (assetKey == null)
            {
                return CreateAssetLoadRequestError("Trying to load a null asset");
            }

            var lodAssetKey = this._LODRegistry.GetAssetKey(assetKey);

            var assetLoaderName = this.AssetLoaderNameFromAssetKey(lodAssetKey);
            var assetPath = this.AssetPathFromAssetKey(lodAssetKey);
            if (assetLoaderName == null || assetPath == null)
            {
                return CreateAssetLoadRequestError(string.Format("The asset was not found in the location manifest.\nAsset: {0}", assetKey));
            }

            if (this.IsLoaderFullyLoaded(assetLoaderName))
            {
                UpdateLastAccessTime(assetLoaderName);
                if (GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.HasData() && GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.UseAsyncLoading)
                    return this._assetLoaders[assetLoaderName].LoadAssetAsync(assetPath, type);
                else
                    return this._assetLoaders[assetLoaderName].LoadAsset(assetPath, type);
            }
            else if (downloadIfNecessary || this.IsLoaderFinishedDownloading(assetLoaderName))
            {
                var delayedAssetLoadRequest = new DelayedAssetLoadRequest(assetPath, type);
                // For example, if two assets in bundle b are requested before b loads, the first
                // call creates the list and starts LoadAssetBundle; the second only appends. Both
                // are served when that coroutine finishes.
                if (_downloadingAssetLoaders.ContainsKey(assetLoaderName))
                {
                    _downloadingAssetLoaders[assetLoaderName].Add(delayedAssetLoadRequest);
                }
                else
                {
                    _downloadingAssetLoaders[assetLoaderName] = new List<DelayedAssetLoadRequest>() { delayedAssetLoadRequest };
                    CoroutineHelper.StartCoroutineWithBehaviour(this.LoadAssetBundle(assetLoaderName), this, null, false);
                }
                return delayedAssetLoadRequest;
            }
            else
            {
                return CreateAssetLoadRequestError(string.Format("Asset is not on client and won't be downloaded.\nAsset:{0}", assetKey));
            }
        }


        /// <summary>
        /// Never downloads and always loads async without a type. It fails unless the bundle and
        /// its dependencies are already in memory.
        /// </summary>
        public AssetLoadRequest LoadLocalAssetAsync(string assetKey)
        {
            if (this._manifest == null)
            {
                return CreateAssetLoadRequestError("Trying to load an asset before the asset manager is initialized");
            }

            if (assetKey == null)
            {
                return CreateAssetLoadRequestError("Trying to load a null asset");
            }

            var lodAssetKey = this._LODRegistry.GetAssetKey(assetKey);

            var assetLoaderName = this.AssetLoaderNameFromAssetKey(lodAssetKey);
            var assetPath = this.AssetPathFromAssetKey(lodAssetKey);
            if (assetLoaderName == null || assetPath == null)
            {
                return CreateAssetLoadRequestError(string.Format("The asset was not found in the location manifest.\nAsset: {0}", assetKey));
            }

            if (!this.IsLoaderFullyLoaded(assetLoaderName))
            {
                return CreateAssetLoadRequestError(string.Format("The asset was not loaded in memory (not in resources or preloaded).\nAsset: {0}", assetKey));
            }
            
            UpdateLastAccessTime(assetLoaderName);
            return this._assetLoaders[assetLoaderName].LoadAssetAsync(assetPath, null);
        }

        /// <summary>
        /// Also touches every loaded dependency, so idle sweeps do not unload a bundle that an
        /// asset in use depends on.
        /// </summary>
        private void UpdateLastAccessTime(string assetLoaderName)
        {
            IAssetLoader loader = null;
            if (_assetLoaders.TryGetValue(assetLoaderName, out loader))
            {
                loader.UpdateLastAccessTime();
            }

            var dependencies = _manifest.AssetBundleDependencies(assetLoaderName);
            if (dependencies != null)
            {
                foreach (var dependencyBundleName in dependencies)
                {
                    IAssetLoader dependencyLoader = null;
                    if (_assetLoaders.TryGetValue(dependencyBundleName, out dependencyLoader))
                    {
                        dependencyLoader.UpdateLastAccessTime();
                    }
                }
            }
        }

        private AssetLoadRequestError CreateAssetLoadRequestError(string error)
        {
            return new AssetLoadRequestError(error);
        }

        /**
        *Uses Coroutines underneath to make sure the caching is performed.
        */
        public IAsyncRequest CacheLoader(string loaderName, bool cacheAfterDownloading, bool includeDependencies)
        {
            // Returns null with no manifest, a null name, or when the bundle (plus its
            // dependencies, if asked) is already downloaded. Otherwise each bundle not in memory
            // is either downloaded and kept as a loader, or downloaded and unloaded again to fill
            // the download cache only. The batch can be empty.
            if (this._manifest == null || loaderName == null
                || (includeDependencies == true && this.IsLoaderFinishedDownloadingIncludingDependencies(loaderName))
                || (includeDependencies == false && this.IsLoaderFinishedDownloading(loaderName)))
            {
                return null;
            }
            var requests = new List<IAsyncRequest>();
            if (!_assetLoaders.ContainsKey(loaderName))
            {
                CoroutineHelper assetLoadRequest;
                if (cacheAfterDownloading == true)
                {
                    assetLoadRequest = this.LoadDownloadingAsset(loaderName);
                }
                else
                {
                    assetLoadRequest = this.UnloadDownloadingAsset(loaderName);
                }
                requests.Add(assetLoadRequest);
            }
            if (includeDependencies == true)
            {
                var dependencies = this._manifest.AssetBundleDependencies(loaderName);
                for (int i = 0; i < dependencies.Length; i++)
                {
                    var dependency = dependencies[i];
                    if (!_assetLoaders.ContainsKey(dependency))
                    {
                        CoroutineHelper assetLoadRequest;
                        if (cacheAfterDownloading == true)
                        {
                            assetLoadRequest = this.LoadDownloadingAsset(dependency);
                        }
                        else
                        {
                            assetLoadRequest = this.UnloadDownloadingAsset(dependency);
                        }

                        requests.Add(assetLoadRequest);
                    }
                }
            }
            var batchRequest = new BatchAsyncRequest(requests);
            return batchRequest;
        }

        /// <summary>
        /// Returns null when the bundle is not loaded.
        /// </summary>
        public IAssetLoader GetCachedLoader (string loaderName)
        {
            IAssetLoader assetLoader = null;
            _assetLoaders.TryGetValue(loaderName, out assetLoader);
            return assetLoader;
        }
        
        /// <summary>
        /// Starts loads for the dependencies not yet in memory. The capacity has one extra slot for
        /// the bundle itself, which LoadAssetBundle adds.
        /// </summary>
        private List<IAsyncRequest> LoadDependenciesForAssetLoader(string loaderName)
        {
            if (string.IsNullOrEmpty(loaderName))
            {
                return new List<IAsyncRequest>();
            }

            string[] dependencies = this._manifest.AssetBundleDependencies(loaderName);

            List<IAsyncRequest> requests = new List<IAsyncRequest>(dependencies.Length + 1);

            for (int i = 0; i < dependencies.Length; i++)
            {
                string dependency = dependencies[i];
                if (!_assetLoaders.ContainsKey(dependency))
                {
                    CoroutineHelper assetLoadRequest = this.LoadDownloadingAsset(dependency);
                    requests.Add(assetLoadRequest);
                }
            }

            return requests;
        }
        
        /// <summary>
        /// Starts the dependency loads and the bundle's own load, which pending entries
        /// deduplicate. It then steps the wait object once per frame until it reports done. After
        /// that it serves or cancels the queued requests, and removes the queue so the next
        /// LoadAsset starts over.
        /// </summary>
        private IEnumerator LoadAssetBundle(string loaderName)
        {
            if (string.IsNullOrEmpty(loaderName))
            {
                yield break;
            }

            string[] dependencies = this._manifest.AssetBundleDependencies(loaderName);

            List<IAsyncRequest> requests = LoadDependenciesForAssetLoader(loaderName);

            if (!this._assetLoaders.ContainsKey(loaderName))
            {
                CoroutineHelper assetLoadRequest = this.LoadDownloadingAsset(loaderName);
                requests.Add(assetLoadRequest);
            }

            WaitUntilAssetBundleLoadersProcessed processRequest = new WaitUntilAssetBundleLoadersProcessed(
                loaderName, dependencies, _pendingAssetBundleRequests);

            while (processRequest.MoveNext())
            {
                yield return null;
            }

            // Success means the bundle and every dependency now have loaders. If any one failed,
            // every queued request for this bundle is cancelled.
            if (IsLoaderFullyLoaded(loaderName))
            {
                IList<DelayedAssetLoadRequest> delayedRequests = null;
                if (this._downloadingAssetLoaders.TryGetValue(loaderName, out delayedRequests))
                {
                    UpdateLastAccessTime(loaderName);
                    foreach (DelayedAssetLoadRequest request in delayedRequests)
                    {
                        if (GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.HasData() && GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.UseAsyncLoading)
                            request.DelayedLoadRequest = _assetLoaders[loaderName].LoadAssetAsync(request.AssetName, request.AssetType);
                        else
                            request.DelayedLoadRequest = _assetLoaders[loaderName].LoadAsset(request.AssetName, request.AssetType);
                    }
                }
            }
            else
            {
                LogErrorAndLeaveBreadcrumb(string.Format("AssetManager#LoadAssetBundle - failed to load {0}", loaderName));
                foreach (DelayedAssetLoadRequest request in _downloadingAssetLoaders[loaderName])
                {
                    LogErrorAndLeaveBreadcrumb(string.Format("AssetManager failed to load asset {0}, from loader {1}", request.AssetName, loaderName));
                    request.CancelRequest();
                }
            }

            _downloadingAssetLoaders.Remove(loaderName);
        }

        /// <summary>
        /// Returns the running coroutine for this bundle if there is one, so concurrent callers
        /// share one download.
        /// </summary>
        private CoroutineHelper LoadDownloadingAsset(string loaderName)
        {
            if (!_pendingAssetBundleRequests.ContainsKey(loaderName))
            {
                DownloadRequest<AssetBundle> assetBundleRequest = this.DownloadAssetBundle(loaderName);
                _pendingAssetBundleRequests[loaderName] = CoroutineHelper.StartCoroutine(LoadDownloadingAssetAsync(loaderName, assetBundleRequest));
            }

            return _pendingAssetBundleRequests[loaderName];
        }
        
        /// <summary>
        /// On success the downloaded bundle is wrapped in a loader and registered. The pending
        /// entry is removed either way, so a failed bundle is retried on the next request.
        /// </summary>
        private IEnumerator LoadDownloadingAssetAsync(string loaderName, DownloadRequest<AssetBundle> downloadRequest)
        {
            yield return CoroutineHelper.StartCoroutineWithBehaviour(downloadRequest, this, null, false);

            if (downloadRequest.Error == null)
            {
                IAssetLoader loader = AssetBundleLoaderFactory.MakeAssetBundleLoader(downloadRequest.DownloadAsset, loaderName);
                AddAssetLoader(loader);
            }
            else
            {
                LogErrorAndLeaveBreadcrumb(string.Format("AssetManager failed to download {0}. Error: {1}", loaderName, downloadRequest.Error));
            }

            _pendingAssetBundleRequests.Remove(loaderName);
        }
        
        /// <summary>
        /// While a load is pending, this returns a one-frame wait, so the batch still gets a
        /// request object and the running load is left alone.
        /// </summary>
        private CoroutineHelper UnloadDownloadingAsset(string loaderName)
        {
            if (this._pendingAssetBundleRequests.ContainsKey(loaderName))
            {
                // Cannot unload a pending
                // Reload will take care of that anyways
                return CoroutineHelper.WaitOneFrame(() => { return; });
            }

            DownloadRequest<AssetBundle> assetBundleRequest = this.DownloadAssetBundle(loaderName);
            return CoroutineHelper.StartCoroutine(UnloadDownloadingAssetAsync(loaderName, assetBundleRequest));
        }
        
        private IEnumerator UnloadDownloadingAssetAsync(string loaderName, DownloadRequest<AssetBundle> downloadRequest)
        {
            yield return CoroutineHelper.StartCoroutineWithBehaviour(downloadRequest, this, null, false);
            // No pending entry is removed here: this path never adds one, and the entry present
            // belongs to a load started meanwhile.

            if (downloadRequest.Error != null)
            {
                yield break;
            }

            var bundle = downloadRequest.DownloadAsset;
            if (bundle == null)
            {
                yield break;
            }

            // Frees the bundle and its objects. The only effect kept is that the bundle now sits
            // in the download cache.
            bundle.Unload(true);
        }

        /// <summary>
        /// False before initialization. Reserved loader names are always true. Any other name is
        /// checked against the download cache with the hash from the manifest.
        /// </summary>
        public bool IsLoaderFinishedDownloading(string name)
        {
            if (!this.IsInitialized)
            {
                return false;
            }

            if (kReservedPaths.Contains(name))
            {
                return true;
            }

            if (DownloadManager.Instance.IsAssetBundleDownloaded(name, this._manifest.AssetBundleHash(name)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the bundle and every dependency listed in the manifest are downloaded.
        /// </summary>
        public bool IsLoaderFinishedDownloadingIncludingDependencies(string name)
        {

            var dependencies = this._manifest.AssetBundleDependencies(name);
            if (!IsLoaderFinishedDownloading(name))
            {
                return false;
            }

            foreach (var dependency in dependencies)
            {
                if (!this.IsLoaderFinishedDownloading(dependency))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike LoadAsset, the key is not mapped through the LOD registry first.
        /// </summary>
        public bool IsAssetDownloaded(string assetName)
        {
            string loaderName = this.AssetLoaderNameFromAssetKey(assetName);
            return this.IsLoaderFinishedDownloading(loaderName);
        }

        /// <summary>
        /// Checks memory rather than the download cache: the bundle and each dependency must have a
        /// registered loader.
        /// </summary>
        public bool IsLoaderFullyLoaded(string name)
        {
            var dependencies = this._manifest.AssetBundleDependencies(name);
            // Check the loader
            if (!_assetLoaders.ContainsKey(name))
            {
                return false;
            }

            foreach (var dependency in dependencies)
            {
                if (!_assetLoaders.ContainsKey(dependency))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An empty location yields an error request instead of a download, and
        /// LoadDownloadingAssetAsync then logs its Error.
        /// </summary>
        private DownloadRequest<AssetBundle> DownloadAssetBundle(string assetBundleName)
        {

            var path = this._manifest.AssetBundleLocationForAssetBundleName(assetBundleName);
            if (string.IsNullOrEmpty(path))
            {
                return new DownloadRequestError<AssetBundle>(string.Format("Path is empty name: {0}", assetBundleName));
            }

            var hash = this._manifest.AssetBundleHash(assetBundleName);
            var assetBundleRequest = DownloadManager.Instance.DownloadAssetBundle(path, hash);

            return assetBundleRequest;
        }
        
        /// <summary>
        /// Null when the manifest has no entry for the key; load callers turn that into an error
        /// request.
        /// </summary>
        public string AssetLoaderNameFromAssetKey(string assetKey)
        {
            AssetMetaInfoMessage metaInfo = this._manifest.AssetMetaInfoForAssetKey(assetKey);
            if (metaInfo != null)
            {
                return metaInfo.bundleName;
            }

            return null;
        }

        private string AssetPathFromAssetKey(string assetKey)
        {
            AssetMetaInfoMessage metaInfo = this._manifest.AssetMetaInfoForAssetKey(assetKey);
            if (metaInfo != null)
            {
                return metaInfo.assetPath;
            }

            return null;
        }
        
        /// <summary>
        /// On null input or a parse exception it returns an empty dictionary instead of null, so
        /// lookups simply find nothing.
        /// </summary>
        private Dictionary<string, AssetMetaInfoMessage> DeserializeManifest(byte[] bytes)
        {
            if (bytes == null)
            {
                LogErrorAndLeaveBreadcrumb("AssetManager DeserializeManifest - null bytes passed. Most likely the asset to deserialize does not exist");
                return new Dictionary<string, AssetMetaInfoMessage>();
            }
            try
            {
                AssetMetaInfoDictionaryMessage Dictionary = ProtobufMessage.Deserialize<AssetMetaInfoDictionaryMessage>(bytes);
                var assetMetaInfoMessageArray = Dictionary.data;
                return assetMetaInfoMessageArray;
            }
            catch (Exception ex)
            {
                LogErrorAndLeaveBreadcrumb("AssetManager failed to deserialize manifest=" + ex.Message);
            }
            return new Dictionary<string, AssetMetaInfoMessage>();
        }

        /// <summary>
        /// Only leaves a crash-reporter breadcrumb; nothing is written to the Unity log.
        /// </summary>
        private void LogErrorAndLeaveBreadcrumb(string error)
        {
            CrashReporterController.Instance.LeaveBreadcrumb(error);
        }

        /// <summary>
        /// Preloading runs as a coroutine, but the loader is registered at once, so loads can start
        /// before preloading ends. A loader with the same name replaces the old one.
        /// </summary>
        private void AddAssetLoader(IAssetLoader loader)
        {
            if (shouldPreloadDownloadedAssetBundles)
            {
                CoroutineHelper.StartCoroutineWithBehaviour(loader.PreloadAssets(), this, null, false);
            }
            this._assetLoaders[loader.Name] = loader;
        }
        
        /// <summary>
        /// Maps the key through the LOD registry like LoadAsset. It returns false when the key is
        /// unknown, the bundle is not loaded, or the loader refuses.
        /// </summary>
        public bool UnloadAsset(string assetKey)
        {
            if (this._assetLoaders == null)
            {
                return false;
            }

            string lodAssetKey = this._LODRegistry.GetAssetKey(assetKey);
            string loaderName = this.AssetLoaderNameFromAssetKey(lodAssetKey);
            string assetPath = this.AssetPathFromAssetKey(lodAssetKey);
            if (string.IsNullOrEmpty(loaderName) == true || string.IsNullOrEmpty(assetPath) == true)
            {
                return false;
            }

            IAssetLoader loader = null;
            return (this._assetLoaders.TryGetValue(loaderName, out loader) == true && loader.UnloadAsset(assetPath) == true);
        }
        
        /// <summary>
        /// Also returns true when no loader by that name exists. For example, with a minimum of 10
        /// and a last access at 95, it returns false at time 100 because 95 is not below 90; at 106
        /// it unloads because 95 is below 96.
        /// </summary>
        public bool UnloadAndRemoveAssetBundleIfPossible(string assetBundleName, bool unloadAllLoadedObjects)
        {
            if (this._assetLoaders == null)
            {
                return false;
            }

            IAssetLoader assetLoader = null;
            if (this._assetLoaders.TryGetValue(assetBundleName, out assetLoader))
            {
                if (assetLoader.LastAccessTime < Time.time - this.assetLoaderMinTimeBeforeUnload)
                {
                    assetLoader.Unload(unloadAllLoadedObjects);
                    this._assetLoaders.Remove(assetBundleName);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A memory warning runs the same sweep as the timer, but with the shorter idle time.
        /// </summary>
        private void HandleDidReceiveMemoryWarning()
        {
            if (!memoryWarningGarbageCollectionEnabled)
            {
                return;
            }
            UnloadAssetsPastUnloadTime(assetCacheUnloadTimeMemoryWarning, assetCacheUnloadAllLoadedObjects);
        }

        /// <summary>
        /// Called by name through InvokeRepeating once the manifests are loaded.
        /// </summary>
        private void GarbageCollectLoadedAsset()
        {
            if (!periodicGarbageCollectionEnabled)
            {
                return;
            }
            UnloadAssetsPastUnloadTime(assetCacheUnloadTime, assetCacheUnloadAllLoadedObjects);
        }

        /// <summary>
        /// The keys are copied because removing entries while enumerating the dictionary would
        /// throw. After the loader sweep, expired sprite sets are released. Unity's unused-asset
        /// pass runs if sprites were freed or the cooldown has passed, and none is running: for
        /// example, with a cooldown of 10 and the last pass at 50, it starts at 61.
        /// </summary>
        private void UnloadAssetsPastUnloadTime(float unloadTime, bool unloadAllLoadedObjects)
        {
            if (this._assetLoaders != null)
            {
                List<string> assetLoaderNames = new List<string>(this._assetLoaders.Keys);
                foreach (string loaderName in assetLoaderNames)
                {
                    if (_assetLoaders[loaderName].UnloadIfNecessary(unloadTime, unloadAllLoadedObjects))
                    {
                        _assetLoaders.Remove(loaderName);
                    }
                }
            }

            bool unloadedPackedSpriteReferences = PackedSpriteCodex.Instance.RemoveExpiredReferenceSets(unloadTime);
			if (!_isUnloadingUnusedAssets)
			{
				if (unloadedPackedSpriteReferences || Time.time > _lastResourceUnloadTime + resourceUnloadCooldown)
				{
                    CoroutineHelper.StartCoroutineWithBehaviour(UnloadUnusedAssets(), this, null, false);
					_isUnloadingUnusedAssets = true;
				}
			}
        }

        /// <summary>
        /// Polls each frame until Unity's operation finishes, then clears the guard and starts the
        /// cooldown from now.
        /// </summary>
        private IEnumerator UnloadUnusedAssets()
        {
            AsyncOperation unloadOperation = Resources.UnloadUnusedAssets();
            while (!unloadOperation.isDone)
            {
                yield return null;
            }
            _isUnloadingUnusedAssets = false;
            _lastResourceUnloadTime = Time.time;
        }

        /// <summary>
        /// By default loaders stay registered after their bundles are unloaded; pass
        /// shouldUnloadLoader to remove them too.
        /// </summary>
        public void UnloadAllAssetBundles(bool shouldUnloadLoader = false, bool unloadAllLoadedObjects = false)
        {
            if (this._assetLoaders == null)
            {
                return;
            }

            List<string> assetLoaderNames = new List<string>(this._assetLoaders.Keys);
            foreach (string name in assetLoaderNames)
            {
                this._assetLoaders[name].Unload(unloadAllLoadedObjects);
                if (shouldUnloadLoader)
                {
                    this._assetLoaders.Remove(name);
                }
            }
        }
#endregion
    }
}
