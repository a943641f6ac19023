/*
 * Caches AssetLoadRequests for assets loaded through Unity Resources, keyed by the name exactly as
 * passed. On a miss a SynchronousAsset or AsynchronousAsset loads the asset and owns the request
 * returned to callers; the async one swaps in a completed request once its coroutine ends. Expiry
 * is per asset: UnloadIfNecessary cleans up and drops entries whose own access time is older than
 * the threshold. Bulk loading and preloading are not offered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	public class ResourcesLoader : IAssetLoader
	{
		/// <summary>
		/// Unlike the bundle loader, keys are not normalized, so "UI/Icon" and "ui/icon" are
		/// separate entries.
		/// </summary>
		private Dictionary<string, IAssetLoaderAsset> _cachedAssets = new Dictionary<string, IAssetLoaderAsset>();

		public ResourcesLoader(string name)
		{
			Name = name;
		}

		#region IAssetLoader
		public string Name
		{
			get;
			private set;
		}

		public AssetLoadRequest LoadAsset(string assetName, Type type = null)
		{
			// A cached name returns its stored request regardless of the type argument or sync or
			// async choice.
			AssetLoadRequest cachedAsset = TryLoadCachedAsset(assetName);

			if (cachedAsset != null) {
				return cachedAsset;
			}

			IAssetLoaderAsset newAsset = new SynchronousAsset(assetName, type);
			_cachedAssets[assetName] = newAsset;
			
			return newAsset.Request;
		}

		public AssetLoadRequest LoadAssetAsync(string assetName, Type type = null)
		{
			AssetLoadRequest cachedAsset = TryLoadCachedAsset(assetName);
			
			if (cachedAsset != null) {
				return cachedAsset;
			}
			
			// Not found cached, try to load asynchronously:
			IAssetLoaderAsset newAsset = new AsynchronousAsset(assetName, type);
			_cachedAssets[assetName] = newAsset;
			
			return newAsset.Request;
		}

		public void LoadAllAssets()
		{
			// Callers must not use bulk loading with this loader; both variants throw.
			throw new NotImplementedException("Should not try to load all assets in resources");
		}

		public AssetBundleRequest LoadAllAssetsAsync()
		{
			throw new NotImplementedException("Should not try to load all assets in resources");
		}

		private AssetLoadRequest TryLoadCachedAsset(string assetName)
		{
			if (!_cachedAssets.ContainsKey(assetName)) {
				return null;
			}

			IAssetLoaderAsset asset = _cachedAssets[assetName];

			// Freshly cached
			asset.LastAccessTime = Time.time;
			
			return asset.Request;
		}

		public IEnumerator PreloadAssets()
		{
			// Returns null rather than an empty enumerator, so callers must check before starting
			// it.
			return null;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			// Keys are copied first because removing from a dictionary while enumerating it
			// throws.
			var keyList = new List<string>(_cachedAssets.Keys);
			foreach (string key in keyList) {
				_cachedAssets[key].Cleanup();
				_cachedAssets.Remove(key);
			}
		}

		public bool UnloadAsset(string assetKey)
		{
			// No such asset to unload
			if (!_cachedAssets.ContainsKey(assetKey)) {
				return false;
			}
			
			// NOT calling asset expiration
			_cachedAssets.Remove(assetKey);
			return true;
		}

		#endregion

		#region Explicit Unloading
		public void UpdateLastAccessTime()
		{
			// Not needed for Resources
		}

		public float LastAccessTime {
			// Always the current time, so any idle check against the loader itself treats it as
			// just used.
			get { return Time.time; }
		}

		public bool UnloadIfNecessary(float unloadTime, bool unloadAllLoadedObjects)
		{
			// Example: Time.time 120 and unloadTime 60 give threshold 60, so an entry last used at
			// 50 is removed and one used at 70 is kept.
			float thresholdTime = Time.time - unloadTime;
			
			var keyList = new List<string>(_cachedAssets.Keys);
			foreach (string key in keyList) {
				// let the asset know it it is expiring
				if (_cachedAssets[key].LastAccessTime < thresholdTime) {
					_cachedAssets[key].Cleanup();
					_cachedAssets.Remove(key);
				}
			}

			// Always false; entries are evicted one by one, but the loader is never reported as
			// unloaded.
			return false;
		}
		#endregion
		
		//===========================================================================================================
		/// AssetLoaderAsset implementations:
		//===========================================================================================================
		class AsynchronousAsset : IAssetLoaderAsset
		{
			private CoroutineHelper _coroutine;
			private ResourceRequest _asyncRequest;
			
			/// <summary>
			/// Leaves AsyncRequest and Request unset until Load is called.
			/// </summary>
			public AsynchronousAsset() {
			}

		#region IAssetLoaderAsset
			public AsynchronousAsset(string assetName, Type type)
			{
				Load(assetName, type);
			}
			
			// Uses the ResourceRequest object received from calls to Resources.LoadAsync
			private ResourceRequest AsyncRequest {
				get { return _asyncRequest; }
				// Each assignment stops any earlier watcher coroutine, stamps the time and
				// replaces Request with a fresh async wrapper.
				set {
					_asyncRequest = value;
					
					if (_coroutine != null) {
						_coroutine.Stop();
					}
					
					LastAccessTime = Time.time;
					
					Request = new ResourcesAsyncLoadRequest(AsyncRequest);
					_coroutine = CoroutineHelper.StartCoroutine(Request, null);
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
					AsyncRequest = Resources.LoadAsync(assetName);
				} else {
					AsyncRequest = Resources.LoadAsync(assetName, type);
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
			private void HandleAsyncLoadFinished(bool manuallyStopped)
			{
				if (manuallyStopped) {
					return;
				}
				
				// Later cache hits get this finished request; earlier callers keep the async
				// wrapper.
				Request = new ResourcesLoadRequest(AsyncRequest.asset);
			}
			#endregion
		}

		class SynchronousAsset : IAssetLoaderAsset
		{
			UnityEngine.Object _asset;

		#region IAssetLoaderAsset
			public SynchronousAsset(string assetName, Type type)
			{
				Load(assetName, type);
			}

			public UnityEngine.Object Asset
			{
				get { 
					return _asset;
				}
				// Setting the asset stamps the access time and builds Request, so Load needs no
				// further step.
				set {
					_asset = value;
					
					LastAccessTime = Time.time;
					
					Request = new ResourcesLoadRequest(Asset);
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
			
			public void Load(string assetName, Type type) {
				if (type == null) {
					Asset = Resources.Load(assetName);
				} else {
					Asset = Resources.Load(assetName, type);
				}
			}
			
			public void Cleanup()
			{
			}
		#endregion
		}
	}
}
