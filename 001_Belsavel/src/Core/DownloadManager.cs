/*
 * Singleton MonoBehaviour that turns asset paths into download URLs and queues them into two
 * containers with concurrency limits: 2 active server downloads and 50 active downloads from file
 * URLs. Every queue call and every resume calls StartNextDownload on both containers, which does
 * nothing while paused. URLs are built from BaseUrl, which defaults lazily to an
 * environment-specific content host plus the device OS name. Spaces are encoded as %20 so cache
 * lookups match the queued URLs.
 */
using UnityEngine;
using System.IO;
using Belsavel.Core.Initialization;

namespace Belsavel.Core
{
    public partial class DownloadManager : MonoBehaviour
    {
        const int kDefaultMaxActiveServerDownloads = 2;
        const int kDefaultMaxActiveStreamingAssetDownloads = 50;

        const string kDefaultBaseUrl = "";
        const int kDefaultVersion = 1;

        static DownloadManager _instance;
        bool _isPaused;

        public bool IsPaused { get { return _isPaused; } }
        public int MaxActiveServerDownloads { get { return kDefaultMaxActiveServerDownloads; } }
        public int MaxActiveStreamingAssetDownloads { get { return kDefaultMaxActiveStreamingAssetDownloads; } }

        static object _lock = new object();

        private Belsavel.Core.AssetManagement.DownloadsContainer _downloads;
        private Belsavel.Core.AssetManagement.DownloadsContainer _streamingAssetsDownloads;

        /// <summary>
        /// When true, Release_RC builds use the content_unity path. Otherwise they fall through to
        /// the domain-based default.
        /// </summary>
        public bool shouldUseUnityContentSystem = false;

        [SerializeField]
        string _baseUrl;
        public string ContentUrl
        {
            get
            {
                AppConfig config = AppConfig.Instance;
                string osName = DeviceUtils.Instance.OSName;
                string urlPrefix = string.Empty;
                if (config.Environment == BuildEnvironment.Local || config.Environment == BuildEnvironment.Difl) {
                    urlPrefix = "content.working.qa.assetcdn.example/images/" + config.ServerContentDirectory + "/";
                } else if (config.Environment == BuildEnvironment.Release ) {
                     urlPrefix = "static.assetcdn.example/" + config.ServerContentDirectory + "/images/";
                } else if (config.Environment == BuildEnvironment.RC) {
                    urlPrefix = config.ServerContentDirectory + ".external-qa.assetcdn.example/images/";
                } else if (shouldUseUnityContentSystem && config.Environment == BuildEnvironment.Release_RC) {
                    urlPrefix = "content.stable.qa.assetcdn.example/content_unity/" + config.ServerContentDirectory + "/";
                } else {
                    urlPrefix = "content." + config.Domain + "/images/" + config.ServerContentDirectory + "/";
                }
                return "http://" + urlPrefix + osName;
            }
        }
        public string BaseUrl
        {
            get {
                // Resolved once: an empty serialized value is filled from ContentUrl and then
                // reused, so it stays fixed until BaseUrl is set again.
                if (string.IsNullOrEmpty(_baseUrl)) {
                    _baseUrl = ContentUrl;
                }
                return _baseUrl;
            }
            set {
                _baseUrl = value;
            }
        }

        void Awake()
        {
            // A second instance destroys only this component and keeps the first singleton and its
            // containers. Destroy(this) leaves the GameObject alive.
            if (_instance != null) {
                Destroy(this);
                return; // instance is checked before accessing members, so this is ok
            }
            _instance = this;
            _downloads = new Belsavel.Core.AssetManagement.DownloadsContainer(MaxActiveServerDownloads);
            _streamingAssetsDownloads = new Belsavel.Core.AssetManagement.DownloadsContainer(MaxActiveStreamingAssetDownloads);
        }

        protected void OnDestroy() {
            // The null-conditional calls cover a destroyed duplicate, which never created its
            // containers.
            _downloads?.Cleanup();
            _streamingAssetsDownloads?.Cleanup();
        }

        public static DownloadManager Instance
        {
            get
            {
                // With no registered instance, the getter searches the scene. If more than one
                // instance exists it returns the first found, and if none exists it creates a
                // persistent GameObject. AddComponent runs Awake, which registers that same new
                // component.
                lock (_lock) {
                    if (_instance == null) {
                        _instance = (DownloadManager)FindObjectOfType(typeof(DownloadManager));
                        if (FindObjectsOfType(typeof(DownloadManager)).Length > 1) {
                            return _instance;
                        }

                        if (_instance == null) {
                            GameObject singleton = new GameObject();
                            _instance = singleton.AddComponent<DownloadManager>();
                            singleton.name = "DownloadManager";
                            DontDestroyOnLoad(singleton);
                        }
                    }
                    return _instance;
                }
            }
        }

        public static bool IsInstantiated()
        {
            return _instance != null;
        }

        public DownloadRequest<T> DownloadAsset<T>(string fullPathToAsset, bool useBasePath = true) where T : class
        {
            string url = fullPathToAsset;
            // With useBasePath false the argument is treated as a complete URL.
            if (useBasePath) { // We allow this function to work with URLs for debugging
                url = Path.Combine(BaseUrl, fullPathToAsset);
            }
            url = UrlEncodeSpaces(url);
            Download download = new Download(url);
            return QueueDownload<T>(download);
        }

        public DownloadRequest<AssetBundle> DownloadAssetBundle(string fullPathToAssetBundle, int version = kDefaultVersion)
        {
            // An empty path returns an error request without queuing anything.
            if (string.IsNullOrEmpty(fullPathToAssetBundle)) {
                return new DownloadRequestError<AssetBundle>("Path is empty");
            }

            string url = PathToDownload(fullPathToAssetBundle);
            Download download = new AssetBundleDownload(url, version);
            return QueueDownload<AssetBundle>(download);
        }

        public DownloadRequest<AssetBundle> DownloadAssetBundle(string fullPathToAssetBundle, Hash128 hash)
        {
            if (string.IsNullOrEmpty(fullPathToAssetBundle)) {
                return new DownloadRequestError<AssetBundle>("Path is empty");
            }

            string url = PathToDownload(fullPathToAssetBundle);
            Download download = new AssetBundleDownload(url, hash);
            return QueueDownload<AssetBundle>(download);
        }

        private DownloadRequest<T> QueueDownload<T>(Download download) where T : class
        {
            bool isStreamingAsset = download.Url.Contains("file://");
            DownloadRequest<T> request = null;
            if(isStreamingAsset)
            {
                request = _streamingAssetsDownloads.QueueDownload<T>(download);
            }
            else
            {
                request = _downloads.QueueDownload<T>(download);
            }
            StartNextDownload();
            return request;
        }

        public bool IsAssetBundleDownloaded(string assetBundleName, Hash128 hash)
        {
            // Spaces are encoded the same way as in queued URLs, so the cache key matches the URL
            // used for the download.
            return Caching.IsVersionCached(UrlEncodeSpaces(assetBundleName), hash);
        }

        public bool IsAssetBundleDownloaded(string assetBundleName, int version)
        {
            return Caching.IsVersionCached(UrlEncodeSpaces(assetBundleName), version);
        }

        public void PauseDownloading(){
            _isPaused = true;
        }

        public void ResumeDownloading(){
            _isPaused = false;
            StartNextDownload();
        }

        private void StartNextDownload()
        {
            if (IsPaused) {
                return;
            }

            _downloads.StartNextDownload();
            _streamingAssetsDownloads.StartNextDownload();
        }

        private string PathToDownload(string fullPathToAssetBundle){
            // Note: Download AssetBundles with absolute path
            string url;
            // Example: input that already contains :// is kept as it is, while ui/a b.bundle is
            // joined onto BaseUrl and ends in ui/a%20b.bundle.
            if (fullPathToAssetBundle.Contains("://")) {
                url = fullPathToAssetBundle;
            } else {
                url = Path.Combine(BaseUrl, fullPathToAssetBundle);
            }
            url = UrlEncodeSpaces(url);
            return url;
        }

        private string UrlEncodeSpaces(string input)
        {
            if (input == null) {
                return input;
            }
            return input.Replace(" ", "%20");;
        }
    }
}
