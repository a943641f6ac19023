/*
 * Resolves where each asset and asset bundle lives by merging server, client resource and client
 * streaming-asset metadata, then answers dependency, hash, metadata and location lookups.
 * Initialize must run first. It stores both dependency manifests, builds the asset map and the set
 * of streaming bundles, and then builds the bundle-name-to-location map. That order matters
 * because the last step calls AssetBundleHash, which reads both manifests and the streaming set.
 * Streaming bundles take their dependencies and hashes from the client manifest, and all other
 * bundles use the server manifest.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
namespace Belsavel.Core
{
    public class AssetManifest
    {
        // Manifests describing asset metadata for all asset bundles in game from server
        // and from those in our streaming assets directory.
        private AssetBundleManifest _serverDependencyManifest;
        /// <summary>
        /// The client manifest is consulted only for bundles in _streamingAssetBundles. When it is
        /// null, every bundle is treated as a server bundle.
        /// </summary>
        private AssetBundleManifest _clientDependencyManifest;

        // Key is asset name, value is client asset meta info.
        private Dictionary<string, AssetMetaInfoMessage> _assetLocationMap;

        // To be used to load dependencies not avaialble in server manifest.
        // Key is AssetBundleName, value is GetAssetBundle location
        private Dictionary<string, string> _bundleLocationMap;

        /// <summary>
        /// Names of bundles whose assets resolved to streaming-asset metadata. This set decides
        /// which dependency manifest answers hash and dependency lookups.
        /// </summary>
        private HashSet<string> _streamingAssetBundles;


        public AssetManifest()
        {
        }

        /// <summary>
        /// Initializes the manifest.
        /// Bundles from streaming assets need to be taken into consideration.
        /// 1) An asset may be discovered in streaming assets
        ///     a) Should be mapped using client based metadata.
        /// 2) A streaming asset can match the server metadata by checking md5
        ///     a) If the md5 matches, it be treated as 1.
        ///     b) Else it will use server based metadata.
        /// </summary>
        /// <param name="serverDependencyManifest">Server dependency manifest.</param>
        /// <param name="clientDependencyManifest">Client dependency manifest.</param>
        /// <param name="serverLocationManifest">Server asset location meta data.</param>
        /// <param name="clientResourceManifest">Client resource asset location meta data.</param>
        /// <param name="clientStreamingAssetsManifest">Client streaming asset location meta data.</param>
        public void Initialize(AssetBundleManifest serverDependencyManifest,
                               AssetBundleManifest clientDependencyManifest,
                               Dictionary<string, AssetMetaInfoMessage> serverLocationManifest,
                               Dictionary<string, AssetMetaInfoMessage> clientResourceManifest,
                               Dictionary<string, AssetMetaInfoMessage> clientStreamingAssetsManifest = null)
        {
            // The manifests are assigned before the maps are built because
            // CreateBundleLocationDictionary reads them through AssetBundleHash.
            _serverDependencyManifest = serverDependencyManifest;
            _clientDependencyManifest = clientDependencyManifest;

            // A missing streaming manifest is replaced with an empty one so the merge loops can
            // call ContainsKey without null checks.
            if (clientStreamingAssetsManifest == null)
            {
                clientStreamingAssetsManifest = new Dictionary<string, AssetMetaInfoMessage>();
            }

            InitializeWithStreamingAssets(serverLocationManifest, clientResourceManifest, clientStreamingAssetsManifest);
            CreateBundleLocationDictionary();
        }

        private void InitializeWithStreamingAssets(Dictionary<string, AssetMetaInfoMessage> serverLocationManifest,
                                                   Dictionary<string, AssetMetaInfoMessage> clientResourceManifest,
                                                   Dictionary<string, AssetMetaInfoMessage> clientStreamingAssetsManifest)
        {
            // Starting from a copy of the client resource entries gives them top precedence,
            // because both loops skip any key found there. Writing into the copy leaves the
            // caller's dictionary unchanged.
            _assetLocationMap = new Dictionary<string, AssetMetaInfoMessage>(clientResourceManifest);
            _streamingAssetBundles = new HashSet<string>();

            // Loop through the server's location manifest
            var serverAssetLocationKeys = serverLocationManifest.Keys.ToList();

            // For each server key the precedence is: client resources first, then a streaming
            // entry with an identical md5, then the server entry.
            for (var i = 0; i < serverAssetLocationKeys.Count; ++i)
            {
                var key = serverAssetLocationKeys[i];

                // If the resource manifest has this key we need to use that bundle with precedence
                if (clientResourceManifest.ContainsKey(key))
                {
                    continue;
                }

                if (clientStreamingAssetsManifest.ContainsKey(key))
                {
                    // information exists for this asset in streaming assets
                    var clientStreamingAssetsMetaInfo = clientStreamingAssetsManifest[key];
                    var serverMetaInfo = serverLocationManifest[key];
                    // A null md5 on either side counts as a mismatch. Example: server md5 {1,2}
                    // against streaming md5 {1,2} keeps the local copy and marks its bundle as
                    // streaming, while {1,2} against {1,3} falls back to the server entry.
                    if (clientStreamingAssetsMetaInfo.md5 != null &&
                        serverMetaInfo.md5 != null &&
                        clientStreamingAssetsMetaInfo.md5.SequenceEqual(serverMetaInfo.md5))
                    {
                        _assetLocationMap[key] = clientStreamingAssetsMetaInfo;
                        _streamingAssetBundles.Add(clientStreamingAssetsMetaInfo.bundleName);
                    }
                    else
                    {
                        _assetLocationMap[key] = serverMetaInfo;
                    }
                    continue;
                }

                _assetLocationMap[key] = serverLocationManifest[key];
            }

            // Finally loop through assets in streaming assets that don't exist in either
            var clientStreamingAssetLocationKeys = clientStreamingAssetsManifest.Keys.ToList();
            // This second pass adds assets that exist only in streaming assets, and each such
            // asset's bundle joins the streaming set.
            for (var i = 0; i < clientStreamingAssetLocationKeys.Count; ++i)
            {
                var key = clientStreamingAssetLocationKeys[i];

                if (clientResourceManifest.ContainsKey(key) || 
                    serverLocationManifest.ContainsKey(key))
                {
                    // This was already fullfilled in the previous loop, so no need
                    continue;
                }
                else
                {
                    var clientStreamingAssetsMetaInfo = clientStreamingAssetsManifest[key];
                    _assetLocationMap[key] = clientStreamingAssetsMetaInfo;
                    _streamingAssetBundles.Add(clientStreamingAssetsMetaInfo.bundleName);
                }
            }
        }

        /// <summary>
        /// Maps each bundle name to its resolved location using the merged asset map. If several
        /// assets share a bundle, the last one visited sets that bundle's location.
        /// </summary>
        private void CreateBundleLocationDictionary()
        {
            // Create dictionary mapping asset bundle names to the file location.
            _bundleLocationMap = new Dictionary<string, string>();
            // The map stays empty when no asset map exists, so location lookups return null.
            if (_assetLocationMap == null)
            {
                return;
            }

            var assetKeys = _assetLocationMap.Keys.ToList();
            var seenBundles = new HashSet<string>();
            for (var i = 0; i < assetKeys.Count; ++i)
            {
                var key = assetKeys[i];
                var metaInfo = _assetLocationMap[key];
                // Turns any StreamingAssets: prefix into a platform path, so the stored locations
                // are ready to download.
                var bundleLocation = AssetMetaInfoExtensions.GetAssetBundleLocation(metaInfo.bundleLocation);
                _bundleLocationMap[metaInfo.bundleName] = bundleLocation;

                // Mark needed bundles in cache for usage.
                // This is currently for backwards compatibility. When bundles are cached, the newest applied hash may be older than
                // what is in the manifest. This call update it in the cache.
                if (!metaInfo.bundleName.Equals("Resources") && !seenBundles.Contains(metaInfo.bundleName)) {
                    Caching.MarkAsUsed(bundleLocation, AssetBundleHash(metaInfo.bundleName));
                    seenBundles.Add(metaInfo.bundleName);
                }
            }
        }

        /// <summary>
        /// Returns the dependencies from AssetBundleManifest.GetAllDependencies, using the client
        /// manifest for streaming bundles. With no server manifest, a non-streaming bundle yields
        /// an empty array.
        /// </summary>
        public string[] AssetBundleDependencies(string assetBundleName)
        {
            if (IsAssetBundleInStreamingAssets(assetBundleName))
            {
                return _clientDependencyManifest.GetAllDependencies(assetBundleName);
            }
            if (_serverDependencyManifest == null)
            {
                return new string[0];
            }
            return _serverDependencyManifest.GetAllDependencies(assetBundleName);
        }

        /// <summary>
        /// Uses the same manifest choice as AssetBundleDependencies. A null or empty name, or a
        /// missing server manifest, short-circuits to the default hash.
        /// </summary>
        public Hash128 AssetBundleHash(string assetBundleName)
        {
            if (IsAssetBundleInStreamingAssets(assetBundleName))
            {
                return _clientDependencyManifest.GetAssetBundleHash(assetBundleName);
            }
            if (_serverDependencyManifest == null || string.IsNullOrEmpty(assetBundleName))
            {
                return default(Hash128);
            }
            return _serverDependencyManifest.GetAssetBundleHash(assetBundleName);
        }

        /// <summary>
        /// Looks up merged metadata by asset key and returns null for a null, empty or unknown key.
        /// The map exists only after Initialize.
        /// </summary>
        public AssetMetaInfoMessage AssetMetaInfoForAssetKey(string assetKey)
        {
            if (!string.IsNullOrEmpty(assetKey) && _assetLocationMap.ContainsKey(assetKey))
            {
                return _assetLocationMap[assetKey];
            }
            return null;
        }

        public string AssetBundleLocationForAssetBundleName(string assetBundleName)
        {
            if (!string.IsNullOrEmpty(assetBundleName) && _bundleLocationMap.ContainsKey(assetBundleName))
            {
                return _bundleLocationMap[assetBundleName];
            }
            return null;
        }

        /// <summary>
        /// Returns false when the client manifest is missing, so such bundles go to the server
        /// manifest even if they are listed as streaming.
        /// </summary>
        private bool IsAssetBundleInStreamingAssets(string assetBundleName)
        {
            if (_clientDependencyManifest == null || _streamingAssetBundles == null)
            {
                return false;
            }
            return _streamingAssetBundles.Contains(assetBundleName);
        }

    }
}
