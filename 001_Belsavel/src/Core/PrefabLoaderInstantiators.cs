/// Prefab Loader Instantiators are what actually interact to create objects out of prefabs.
/// It calls through the IPrefabLoadRequest to update the PrefabLoader
/// CoroutineObjectInstantiator is for the iterative implementation
/// WorkerQueueObjectInstantiator for the worker queue implementation
using System.Collections.Generic;
using UnityEngine;
using System;
using Belsavel.Core;

namespace Belsavel.Core
{
	/// <summary>
	/// With a struct, new PrefabObjectPoolingConfig() uses the implicit zeroing constructor, giving
	/// null strings and limit 0 rather than the optional defaults below.
	/// </summary>
	public struct PrefabObjectPoolingConfig {
		public string objectPoolKey;
		public string objectPoolingPrefix;
		public int objectPoolingLimit;

		public PrefabObjectPoolingConfig(string poolKey = "", string prefix = "", int limit = 1) {
			objectPoolKey = poolKey;
			objectPoolingPrefix = prefix;
			objectPoolingLimit = limit;
		}
	}

	/// CoroutineObjectInstantiator
	/// Used to handle the CoroutineHelper for Loading Prefabs
	public class CoroutineObjectInstantiator : IPrefabObjectInstantiator
	{
		InstantiateObjectDelegate InstantiateObject;
		public CoroutineObjectInstantiator(InstantiateObjectDelegate InstantiateObject)
		{
			this.InstantiateObject = InstantiateObject;
		}

		public IPrefabLoadRequest CreateLoadRequest(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, Action<GameObject> callback, Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays) {
			// Pool key is prefix plus name, e.g. prefix "ui_" and "Button" look up "ui_Button".
			GameObject preloadedObject = ObjectPoolFactory.GetObjectPool(poolConfig.objectPoolKey).InstantiateObject(poolConfig.objectPoolingPrefix + prefabName);
			CoroutineHelper loader = null;
			if (preloadedObject != null) {
				if (parentObject != null) {
					preloadedObject.transform.SetParent(parentObject.transform, worldPositionStays);
				}
				// On a pool hit the callback runs synchronously before CreateLoadRequest returns.
				if (callback != null) {
					callback(preloadedObject);
				}
			} else {
				// Only a pool miss uses the delegate, so the fallback prefab and failure callback
				// apply only then.
				loader = CoroutineHelper.StartCoroutine(InstantiateObject(parentObject, prefabName, fallbackPrefab, callback, failedCallback, worldPositionStays));
			}

			// On a pool hit loader is null, so the request reports not loading and Cancel does
			// nothing to a coroutine.
			return new PrefabLoadRequest(loader);
		}
	}

	// WorkerQueueObjectInstantiator
	// Used to handle messages to the Worker Queue for loading prefabs
	public class WorkerQueueObjectInstantiator : IPrefabObjectInstantiator
	{
		Core.WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> _workerQueue;
		public WorkerQueueObjectInstantiator(Core.WorkerQueue.WorkerQueue<PrefabLoaderWorker, PrefabLoaderItem> workerQueue)
		{
			_workerQueue = workerQueue;
		}

		/// <summary>
		/// Same pool check as the coroutine version; only a miss is queued as a PrefabLoaderItem
		/// carrying every argument.
		/// </summary>
		public IPrefabLoadRequest CreateLoadRequest(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, Action<GameObject> callback, Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays) {
			GameObject preloadedObject = ObjectPoolFactory.GetObjectPool(poolConfig.objectPoolKey).InstantiateObject(poolConfig.objectPoolingPrefix + prefabName);
			Core.WorkerQueue.IWorker loader = null;
			if (preloadedObject != null) {
				if (parentObject != null) {
					preloadedObject.transform.SetParent(parentObject.transform, worldPositionStays);
				}
				if (callback != null) {
					callback(preloadedObject);
				}
			} else {
				loader = _workerQueue.StartWorker(new PrefabLoaderItem(gcManager, parentObject, prefabName, fallbackPrefab, callback, failedCallback, poolConfig, worldPositionStays));
			}

			// Wraps a null worker when the object came from the pool.
			return new PrefabWorkerLoadRequest(loader);
		}
	}
}
