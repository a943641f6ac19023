/*
 * Caches load requests for assets from one Unity AssetBundle, keyed by lower-cased file name, and
 * decides when the whole bundle may be released. LoadAsset and LoadAssetAsync first consult the
 * cache through TryLoadCachedAsset, which refreshes the entry's access time. On a miss they build
 * a SynchronousAsset or AsynchronousAsset, which starts loading in its constructor and owns the
 * AssetLoadRequest handed back to callers. The loader keeps its own access time apart from the
 * entries' times, and UnloadIfNecessary compares that time against a threshold to unload the
 * bundle and clear the cache.
 */
namespace Belsavel.Core
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

	public class AssetBundleLoader : IAssetLoader
	{
		private const int kMaxPreloadAssetPerFrame = 2;

		private AssetBundle _bundle = null;

		// time keeping tracking for cached assets
		private float _lastAccessTime = 0;

		/// <summary>
		/// Keyed by NormalizedKey, so "Assets/UI/Icon.PNG" and "icon.png" map to the same entry,
		/// and two bundle paths with the same file name share one slot.
		/// </summary>
		private Dictionary<string, IAssetLoaderAsset> _cachedAssets = new Dictionary<string, IAssetLoaderAsset>();

		public AssetBundleLoader(AssetBundle bundle, string name)
		{
			_bundle = bundle;
			Name = name;
			// Starts the loader's idle clock; only UpdateLastAccessTime moves it later, and
			// loading assets does not.
			_lastAccessTime = Time.time;
		}

		#region IAssetLoader
		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// A cached key returns its stored request as is, even one still loading asynchronously, so
		/// the type argument and the sync or async choice only take effect on the first call for a
		/// key.
		/// </summary>
		public virtual AssetLoadRequest LoadAsset(string assetName, Type type = null)
		{
			string key = NormalizedKey(assetName);
			AssetLoadRequest cachedAsset = TryLoadCachedAsset(key);

			if (cachedAsset != null) {
				return cachedAsset;
			}

			// Not found cached, try to load synchronously:
			IAssetLoaderAsset newAsset = new SynchronousAsset(assetName, _bundle, type);
			// The wrapper queries the bundle with the name as given; only the cache uses the
			// normalized key.
			_cachedAssets[key] = newAsset;

			return newAsset.Request;
		}

		public virtual AssetLoadRequest LoadAssetAsync(string assetName, Type type = null)
		{
			string key = NormalizedKey(assetName);
			AssetLoadRequest cachedAsset = TryLoadCachedAsset(key);

			if (cachedAsset != null) {
				return cachedAsset;
			}

			// Not found cached, try to load asynchronously:
			IAssetLoaderAsset newAsset = new AsynchronousAsset(assetName, _bundle, type);
			_cachedAssets[key] = newAsset;

			return newAsset.Request;
		}

		public void LoadAllAssets()
		{
			bool isStreamed = false;
			// Streamed scene bundles hold scenes rather than loadable assets, so they are skipped.
			isStreamed = _bundle != null && _bundle.isStreamedSceneAssetBundle;

			if (_bundle != null && !isStreamed) {
				_bundle.LoadAllAssets();
			}
		}

		public AssetBundleRequest LoadAllAssetsAsync()
		{
			if (_bundle != null) {
				return _bundle.LoadAllAssetsAsync();
			}

			// Callers get null once the bundle has been unloaded and must check for it.
			return null;
		}

		/// <summary>
		/// Refreshes the entry's own LastAccessTime, not the loader's _lastAccessTime, which stays
		/// untouched.
		/// </summary>
		private AssetLoadRequest TryLoadCachedAsset(string assetKey)
		{
			if (!_cachedAssets.ContainsKey(assetKey)) {
				return null;
			}

			IAssetLoaderAsset asset = _cachedAssets[assetKey];

			// Freshly cached
			asset.LastAccessTime = Time.time;

			return asset.Request;
		}

		/// <summary>
		/// Loads every bundle asset not yet cached; names already cached or empty are skipped
		/// without yielding.
		/// </summary>
		public IEnumerator PreloadAssets()
		{
			if (_bundle == null || _cachedAssets == null) {
				yield break;
			}

			string[] assetNames = _bundle.GetAllAssetNames();
			for (int i = 0; i < assetNames.Length; ++i) {
				string assetName = assetNames[i];
				if (string.IsNullOrEmpty(assetName)) {
					continue;
				}

				string assetKey = NormalizedKey(assetName);
				if (!_cachedAssets.ContainsKey(assetKey)) {
					// The shared constants decide for every preloaded asset whether it goes
					// through the async or the sync path.
					if (GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.UseAsyncLoading) {
						LoadAssetAsync(assetName);
					} else {
						LoadAsset(assetName);
					}

					// Yielding once per newly loaded asset makes a Unity coroutine resume on the
					// next frame, spreading the preload across frames.
					yield return assetName;
				}
			}
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (_bundle == null) {
				return;
			}

			_bundle.Unload(unloadAllLoadedObjects);
			// The cache is cleared directly, without calling Cleanup on its entries.
			_cachedAssets.Clear();
			// Nulling the bundle makes later Unload calls return early and LoadAllAssetsAsync
			// return null.
			_bundle = null;
		}

		public bool UnloadAsset(string assetKey)
		{
			string key = NormalizedKey(assetKey);

			// No such asset to unload
			if (!_cachedAssets.ContainsKey(key)) {
				return false;
			}

			// NOT calling asset expiration
			_cachedAssets.Remove(key);
			return true;
		}

		/// <summary>
		/// Example: "Assets/Art/Hero.PNG" becomes "hero.png"; the directory is dropped and case is
		/// folded.
		/// </summary>
		private string NormalizedKey(string assetName)
		{
			// Normalize file name and path in building asset key
			return Path.GetFileName(assetName).ToLower();
		}
		#endregion

		#region Explicit Unloading
		public void UpdateLastAccessTime()
		{
			_lastAccessTime = Time.time;
		}

		public float LastAccessTime {
			get { return _lastAccessTime; }
		}

		/// <summary>
		/// Example: with Time.time at 100 and unloadTime 30 the threshold is 70, so a loader last
		/// touched at 60 is unloaded and returns true, while one touched at 75 is kept.
		/// </summary>
		public bool UnloadIfNecessary(float unloadTime, bool unloadAllLoadedObjects = false)
		{
			float thresholdTime = Time.time - unloadTime;

			// The loader is unused for the specified threshold time, time to unload asset
			if (_lastAccessTime < thresholdTime)
			{
				this.Unload(unloadAllLoadedObjects);

				return true;
			}

			return false;
		}
		#endregion

		//===========================================================================================================
		/// AssetLoaderAsset implementations:
		//===========================================================================================================
		class AsynchronousAsset : IAssetLoaderAsset
		{
			private CoroutineHelper _coroutine;
			private AssetBundleRequest _asyncRequest;
			private AssetBundle _bundle;

		#region IAssetLoaderAsset
			/// <summary>
			/// Loading begins right away, so Request is set by the time the constructor returns.
			/// </summary>
			public AsynchronousAsset(string assetName, AssetBundle bundle, Type type)
			{
				_bundle = bundle;
				this.Load(assetName, type);
			}

			// Uses the AssetBundleRequest object received from calls to LoadAssetAsync
			private AssetBundleRequest AsyncRequest {
				get { return _asyncRequest; }
				// Each assignment stops any earlier watcher coroutine, stamps the access time and
				// replaces Request with a fresh async wrapper driven by a new coroutine.
				set {
					_asyncRequest = value;

					if (_coroutine != null) {
						_coroutine.Stop();
					}

					LastAccessTime = Time.time;

					Request = new AssetBundleAsyncLoadRequest(AsyncRequest);
					_coroutine = CoroutineHelper.StartCoroutine(Request, null);
					// Subscribed after the coroutine starts; the handler is what swaps Request to
					// a completed request.
					_coroutine.CoroutineFinished += HandleAsyncLoadFinished;
				}
			}

			public float LastAccessTime {
				get;
				set;
			}

			public AssetLoadRequest Request 
			{
				get;
				private set;
			}

			public void Load(string assetName, Type type)
			{
				if (type == null) {
					AsyncRequest = _bundle.LoadAssetAsync(assetName);
				} else {
					AsyncRequest = _bundle.LoadAssetAsync(assetName, type);
				}
			}

			public void Cleanup()
			{
				if (_coroutine != null) {
					_coroutine.Stop();
				}
			}
		#endregion

			#region PrivateImplementation
			/// <summary>
			/// When the finish event reports a manual stop, Request stays the async wrapper.
			/// </summary>
			private void HandleAsyncLoadFinished(bool manuallyStopped)
			{
				if (manuallyStopped) {
					return;
				}

				// Callers that asked earlier keep the async wrapper; later cache hits get this
				// finished request built from the loaded asset.
				Request = new AssetBundleLoadRequest(AsyncRequest.asset);
			}
			#endregion
		}

		class SynchronousAsset : IAssetLoaderAsset
		{
			UnityEngine.Object _asset;
			private AssetBundle _bundle;

		#region IAssetLoaderAsset
			public SynchronousAsset(string assetName, AssetBundle bundle, Type type)
			{
				_bundle = bundle;
				Load(assetName, type);
			}

			public UnityEngine.Object Asset
			{
				get { 
					return _asset;
				}
				set {
					_asset = value;

					LastAccessTime = Time.time;

					Request = new AssetBundleLoadRequest(Asset);
				}
			}

			public float LastAccessTime {
				get;
				set;
			}

			public AssetLoadRequest Request 
			{
				get;
				private set;
			}

			/// <summary>
			/// Assigning Asset already builds Request through its setter, so Request is ready once
			/// Load returns.
			/// </summary>
			public void Load(string assetName, Type type) {
				if (type == null) {
					Asset = _bundle.LoadAsset(assetName);
				} else {
					Asset = _bundle.LoadAsset(assetName, type);
				}

				// Can set request asset here
				Request = new AssetBundleLoadRequest(Asset);
			}

			public void Cleanup()
			{
			}
		#endregion
		}
	}
}
