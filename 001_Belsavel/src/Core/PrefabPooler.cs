/*
 * Fills object pools with prefab instances ahead of use. PoolPrefab loads through the standard
 * asset loader and PoolLocalPrefab through the local one, and both go through PoolPrefabsInternal.
 * It counts what the pool already holds and starts one coroutine load for each missing instance.
 * Each finished instance is offered to the pool and destroyed if refused. The caller's callback
 * reports, per instance, whether it ended up pooled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public class PrefabPooler
    {
        public const int kObjectPoolLimit = 5;
        private const string kFeatureName = "PrefabPooler";

        public static void PoolLocalPrefab(string prefabName, int numTimes, Action<string, bool> callback = null, int objectPoolLimit = kObjectPoolLimit, string poolKey = "", string objectPoolKey = "")
        {
            callback = callback ?? ((a, b) => {});
            // Passing null as the loader makes PoolPrefabInternal fall back to
            // LoadAssetLocalAsync.
            PoolPrefabsInternal(prefabName, numTimes, callback, objectPoolLimit, null, poolKey, objectPoolKey);
        }

        public static void PoolPrefab(string prefabName, int numTimes = 1, Action<string, bool> callback = null, int objectPoolLimit = kObjectPoolLimit, string poolKey = "", string objectPoolKey = "")
        {
            callback = callback ?? ((a, b) => {});
            PoolPrefabsInternal(prefabName, numTimes, callback, objectPoolLimit, LoadAssetAsync, poolKey, objectPoolKey);
        }

        /// <summary>
        /// Same key the pool uses when instances are added below: "hud" with "Icon" gives
        /// "hudIcon", and an empty poolKey leaves the bare name.
        /// </summary>
        private static string GetKey(string prefabName, string poolKey)
        {
            var key = prefabName;
            if (!string.IsNullOrEmpty(poolKey))
            {
                key = poolKey + prefabName;
            }

            return key;
        }

        private static void PoolPrefabsInternal(string prefabName, int numTimes, Action<string, bool> callback, int objectPoolLimit, LoadAsset loadFunc = null, string poolKey = "", string objectPoolKey = "")
        {
            // The limit is raised to at least numTimes so the pool can hold every requested
            // instance, e.g. numTimes 8 with the default limit 5 gives 8.
            objectPoolLimit = Math.Max(numTimes, objectPoolLimit);
            IObjectPool objectPool = ObjectPoolFactory.GetObjectPool(objectPoolKey);
            int count = objectPool.ObjectCount(GetKey(prefabName, poolKey));

            // The existing count is read once before the loop. With numTimes 3 and 1 already
            // pooled, the first pass reports success at once and two loads start. Each pass leads
            // to one callback call, either at once or when its load ends.
            for (int i = 0; i < numTimes; i++)
            {
                if (i < count)
                {
                    callback(prefabName, true);
                }
                else
                {
                    PoolPrefabInternal(prefabName, (success) => {
                        // After the prefab asset has been retrieved from storage, callback is called passing prefabName and the pooled state
                        callback(prefabName, success);
                    }, objectPoolLimit, loadFunc, poolKey, objectPoolKey);
                }
            }
        }
        
        // The callback receives whether the prefab was correctly pooled or not
        private static void PoolPrefabInternal(string prefabName, Action<bool> callback = null, int objectPoolLimit = kObjectPoolLimit, 
            LoadAsset loadFunc = null, string poolKey = "", string objectPoolKey = "")
        {
            loadFunc = loadFunc ?? LoadAssetLocalAsync;
            callback = callback ?? (a => {});

            CoroutineHelper.StartCoroutine(
                InstantiateObjectAsync(
                    prefabName, loadFunc, 
                    newObject =>
                    {
                        string key = prefabName;

                        if (!string.IsNullOrEmpty(poolKey))
                        {
                            key = poolKey + prefabName;
                        }

                        // A refused instance is destroyed so it does not stay in the scene, and
                        // the callback reports false.
                        bool added = ObjectPoolFactory.GetObjectPool(objectPoolKey).AddObject(newObject, key, objectPoolLimit);
                        if (!added && newObject != null)
                        {
                            UnityEngine.Object.Destroy(newObject);
                        }

                        callback(added);
                    },
                    () =>
                    {
                        callback(false);
                    }
                )
            );
        }

        /// <summary>
        /// Lets each call pick the local or the standard loader.
        /// </summary>
        private delegate AssetLoadRequest LoadAsset(string assetName);
        
        private static AssetLoadRequest LoadAssetLocalAsync(string assetkey)
        {
            return AssetManager.Instance.LoadLocalAssetAsync(assetkey);
        }
        
        private static AssetLoadRequest LoadAssetAsync(string assetkey)
        {
            return AssetManager.Instance.LoadAsset(assetkey, null, true);
        }

        /// <summary>
        /// Waits on IsFinished without stepping the request. An error or a null asset ends in
        /// failedCallback; otherwise the new instance, with no parent, goes to callback.
        /// </summary>
        private static IEnumerator InstantiateObjectAsync(string prefabName, LoadAsset loadFunc, Action<GameObject> callback, Action failedCallback)
        {

            AssetLoadRequest request = loadFunc(prefabName + ".prefab");

            while (!request.IsFinished)
            {
                yield return null;
            }

            GameObject loadedObject = null;

            if (string.IsNullOrEmpty(request.Error))
            {
                GameObject requestObject = request.Asset<GameObject>();
                if (requestObject == null)
                {
                    failedCallback();
                    yield break;
                }
                loadedObject = UnityEngine.Object.Instantiate(requestObject);
                callback(loadedObject);
            }
            else
            {
                failedCallback();
            }
        }
    }
}
