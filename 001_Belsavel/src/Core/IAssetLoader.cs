/*
 * A named asset bundle loader with sync and async loads of one asset or all assets, and preloading
 * as a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core {

public interface IAssetLoader {
	string   Name { get; }

	AssetLoadRequest LoadAsset (string assetName, Type type = null);
	AssetLoadRequest LoadAssetAsync (string assetName, Type type = null);
	void             LoadAllAssets ();
	AssetBundleRequest LoadAllAssetsAsync ();
	/// <summary>
	/// Unloading of a single asset or the whole bundle, plus a last access time that callers
	/// refresh and a timed UnloadIfNecessary.
	/// </summary>
	bool             UnloadIfNecessary (float unloadTime, bool unloadAllLoadedObjects);
	IEnumerator      PreloadAssets ();
	void             Unload (bool unloadAllLoadedObjects);
	bool             UnloadAsset (string assetName);

	float LastAccessTime { get; }
	void UpdateLastAccessTime();
}

}
