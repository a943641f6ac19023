/*
 * Loads prefabs by name and hands back instances, trying an object pool first and falling back to
 * an asynchronous asset load. Instantiate and InstantiateOnObject pick a pooling config and ask
 * the pool chosen by its key. On a hit they call back at once; on a miss they go through the
 * shared instantiator, whose coroutine InstantiateObjectAsync loads the asset, creates the
 * instance or a fallback, parents it, registers it with the GC manager and calls back.
 * DestroyObject gives instances back to a pool or destroys them. Slow and failed loads are
 * reported through LoadFailed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;
using Belsavel.Core.AppConstants;
using Belsavel.Core;
using Belsavel.Core.WorkerQueue;

namespace Belsavel.Core
{
    public static class PrefabLoader
    {
        private const string kPrefabPoolDefaultPrefix = "";
        private const int kPrefabPoolDefaultLimit = 1;
        private static PrefabGCManager _gcManager;
        private static WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> _workerQueue;
        /// <summary>
        /// Used whenever a caller passes no pooling config, and by the two-argument DestroyObject;
        /// its pool limit is kPrefabPoolDefaultLimit (1).
        /// </summary>
        private static PrefabObjectPoolingConfig _defaultConfig = new PrefabObjectPoolingConfig(string.Empty, string.Empty, kPrefabPoolDefaultLimit);
        /// <summary>
        /// Every pool miss goes through this instantiator, which is constructed with
        /// InstantiateObjectAsync and returns the IPrefabLoadRequest handed back to callers.
        /// </summary>
        private static IPrefabObjectInstantiator _objectInstantiator = new CoroutineObjectInstantiator(InstantiateObjectAsync);

        /// <summary>
        /// Raised with the parent and prefab name when a load runs past the tracking timeout or
        /// yields no object; PrefabLoaderWorker raises it too, through OnLoadFailed.
        /// </summary>
        public static event PrefabLoaderFailureEventHandler LoadFailed;

        private static PrefabGCManager GCManager
        {
            get
            {
                if (_gcManager == null)
                {
                    _gcManager = new PrefabGCManager();
                }
                return _gcManager;
            }
        }

        private static WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> WorkerQueue
        {
            get
            {
                if (_workerQueue == null)
                {
                    _workerQueue = new WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem>(100);
                }
                return _workerQueue;
            }
        }

        public static void InitializeGC()
        {
            GCManager.InitializeCoroutines();
        }
        
        /// <summary>
        /// Pumps the worker queue once per frame for as long as it runs as a coroutine. It reads
        /// the field, not the property, so the queue must already exist before the first step.
        /// </summary>
        private static IEnumerator ProcessWorkerQueue()
        {
            while (true)
            {
                _workerQueue.ProcessQueue();
                yield return null;
            }
        }

        /// <summary>
        /// The pool entry key is the config prefix joined to the prefab name, e.g. prefix "ui_" and
        /// "Button" give "ui_Button", the same key Instantiate looks up.
        /// </summary>
        public static void DestroyObject(GameObject obj, string prefabName, PrefabObjectPoolingConfig poolConfig)
        {
            DestroyObject(obj, poolConfig.objectPoolingPrefix + prefabName, poolConfig.objectPoolingLimit, poolConfig.objectPoolKey);
        }

        public static void DestroyObject(GameObject obj, string prefabName)
        {
            DestroyObject(obj, prefabName, _defaultConfig);
        }

        /// <summary>
        /// A null dictionary means no pooling, so the object is destroyed at once. A name missing
        /// from the dictionary passes a limit of 0 to the pool.
        /// </summary>
        public static void DestroyObject(GameObject obj, string poolKey, Dictionary<string, int> poolLimits)
        {
            if (poolLimits == null)
            {
                UnityEngine.Object.Destroy(obj);
                return;
            }

            DestroyObject(obj, poolKey, poolLimits.GetValueOrDefault(poolKey));
        }
        
        /// <summary>
        /// AddObject's result decides whether the pool keeps the object. If no pool exists for
        /// objectPoolKey, or it declines, the object is destroyed; Unity's null check skips objects
        /// already destroyed.
        /// </summary>
        public static void DestroyObject(GameObject obj, string poolKey, int poolLimit, string objectPoolKey = "")
        {
            bool usedPool = false;

            if (ObjectPoolFactory.GetObjectPool(objectPoolKey) != null)
            {
                 usedPool = ObjectPoolFactory.GetObjectPool(objectPoolKey).AddObject(obj, poolKey, poolLimit);
            }

            if (!usedPool && obj != null)
            {
                UnityEngine.Object.Destroy(obj);
            }
        }

        /// <summary>
        /// Returns the shared NullPrefabLoadRequest whenever the work ends synchronously, by
        /// failing on an empty name or by a pool hit; only a pool miss returns a request that is
        /// still running.
        /// </summary>
        public static IPrefabLoadRequest Instantiate(string prefabName, Action<GameObject> callback, Action failedCallback = null, PrefabObjectPoolingConfig? poolConfig = null)
        {
            if (string.IsNullOrEmpty(prefabName))
            {
                if (failedCallback != null)
                {
                    failedCallback();
                }

                return NullPrefabLoadRequest.Instance;
            }

            PrefabObjectPoolingConfig config = _defaultConfig;

            if (poolConfig.HasValue)
            {
                config = poolConfig.Value;
            }

            IObjectPool objectPool = ObjectPoolFactory.GetObjectPool(config.objectPoolKey);
            // The pool is asked under the prefixed name, but a miss passes the bare prefabName on
            // to the load: prefix "ui_" with "Button" looks up "ui_Button" yet loads by "Button".
            GameObject newObject = objectPool.InstantiateObject(config.objectPoolingPrefix + prefabName);

            if (newObject != null)
            {
                // A null callback is replaced by a no-op, so a pool hit still works when the
                // caller wants no result.
                callback = callback ?? (a => {});
                callback(newObject);
                return NullPrefabLoadRequest.Instance;
            }

            return InstantiateObject(null, prefabName, null, callback, failedCallback, config);
        }

        public static IPrefabLoadRequest InstantiateOnObjectWithConfig(GameObject onObject, string prefabName, Action<GameObject> callback, PrefabObjectPoolingConfig config)
        {
            return InstantiateOnObject(onObject, prefabName, callback, null, null, config);
        }

        public static IPrefabLoadRequest InstantiateOnObject(GameObject onObject,
                                                            string prefabName,
                                                            Action<GameObject> callback = null,
                                                            Action failedCallback = null,
                                                            GameObject fallbackPrefab = null)
        {
            // This overload takes the failure callback before the fallback prefab; the call puts
            // them back in the full overload's order and leaves the config at its default.
            return InstantiateOnObject(onObject, prefabName, callback, fallbackPrefab, failedCallback);
        }
        
        public static IPrefabLoadRequest InstantiateOnObject(GameObject onObject, 
                                                            string prefabName, 
                                                            Action<GameObject> callback, 
                                                            GameObject fallbackPrefab, 
                                                            Action failedCallback, 
                                                            PrefabObjectPoolingConfig? poolConfig = null,
                                                            bool worldPositionStays = false)
        {
            // A missing parent counts as failure too, because both the pool and the load attach
            // the result to it.
            if (string.IsNullOrEmpty(prefabName) || onObject == null)
            {
                if (failedCallback != null)
                {
                    failedCallback();
                }

                return NullPrefabLoadRequest.Instance;
            }

            PrefabObjectPoolingConfig config = _defaultConfig;

            if (poolConfig.HasValue)
            {
                config = poolConfig.Value;
            }

            IObjectPool objectPool = ObjectPoolFactory.GetObjectPool(config.objectPoolKey);
            // On a hit, parenting is left to the pool's InstantiateOnObject; worldPositionStays
            // reaches only the load path.
            GameObject newObject = objectPool.InstantiateOnObject(onObject, config.objectPoolingPrefix + prefabName);

            if (newObject != null)
            {
                callback = callback ?? (a => {});
                callback(newObject);
                return NullPrefabLoadRequest.Instance;
            }

            return InstantiateObject(onObject, prefabName, fallbackPrefab, callback, failedCallback, config, worldPositionStays);
        }

        private static IPrefabLoadRequest InstantiateObject(GameObject parent, string prefabName, GameObject fallbackPrefab, Action<GameObject> callback,
            Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays = false)
        {
            IPrefabLoadRequest loader = _objectInstantiator.CreateLoadRequest(GCManager, parent, prefabName, fallbackPrefab, callback, failedCallback, poolConfig, worldPositionStays);
            return loader;
        }

        /// <summary>
        /// Coroutine run for a pool miss. It steps the request until it reports completion, then
        /// instantiates the asset. On an error or a null asset, failedCallback runs first and
        /// callback then receives the fallback, so callback always gets a non-null object.
        /// </summary>
        private static IEnumerator InstantiateObjectAsync(GameObject parent, string prefabName, GameObject fallbackPrefab, Action<GameObject> callback, Action failedCallback, bool worldPositionStays = false)
        {
            AssetLoadRequest request = AssetManager.Instance.LoadAsset(prefabName + ".prefab", null, true);

            S8Stopwatch stopWatch = new S8Stopwatch();
            stopWatch.Start();
            while (request.MoveNext())
            {
                // Passing the timeout only reports through LoadFailed and resets the stopwatch;
                // the loop keeps waiting, so a slow load can still succeed.
                if(stopWatch.ElapsedMilliseconds > GameContextModel<ISharedConstants, SharedConstants>.Instance.LoadAssetTrackingTimeout)
                {
                    OnLoadFailed(parent, new PrefabLoaderFailureEventArgs(prefabName));
                    stopWatch.Reset();
                }
                   
                yield return null;
            }

            GameObject newObject = null;
            if (string.IsNullOrEmpty(request.Error))
            {
                GameObject requestObject = request.Asset<GameObject>();
                if (requestObject != null)
                {
                    newObject = UnityEngine.Object.Instantiate(requestObject);
                }
            }

            if (newObject == null)
            {
                OnLoadFailed(parent, new PrefabLoaderFailureEventArgs(prefabName));
                if (failedCallback != null)
                {
                    failedCallback();
                }
                // An empty GameObject is used when fallbackPrefab is null, so the steps below
                // never see null.
                newObject = InstantiateFallbackPrefab(fallbackPrefab);
            }

            if (parent != null)
            {
                // With worldPositionStays false the object keeps its local transform values under
                // the new parent; with true it keeps its world placement.
                newObject.transform.SetParent(parent.transform, worldPositionStays);
            }
            // Tracked under the bare prefab name, fallback instances included.
            GCManager.Track(prefabName, newObject);
            
            if (callback != null)
            {
                callback(newObject);
            }
        }

        /// <summary>
        /// Public so PrefabLoaderWorker can raise the event; with no subscribers nothing happens.
        /// </summary>
        public static void OnLoadFailed(GameObject parent, PrefabLoaderFailureEventArgs eventArgs)
        {
            if (LoadFailed != null)
            {
                LoadFailed(parent, eventArgs);
            }
        }

        /// <summary>
        /// Always returns an object: a copy of the fallback prefab, or a new empty GameObject when
        /// none is given.
        /// </summary>
        public static GameObject InstantiateFallbackPrefab(GameObject fallbackPrefab)
        {
            if (fallbackPrefab != null)
            {
                return UnityEngine.Object.Instantiate(fallbackPrefab);
            }
            else
            {
                return new GameObject(); 
            }
        }
    }
}
