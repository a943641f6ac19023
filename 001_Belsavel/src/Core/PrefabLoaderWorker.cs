/*
 * Runs one prefab load as a reusable worker step. PrefabLoaderItem bundles a request's inputs, and
 * PrefabLoaderWorker takes one in Configure, which starts the asset load and a stopwatch. MoveNext
 * advances the load, and Reset does all completion work: instantiate or fall back, parent, track
 * and call back. Calls must come in that order, with a new Configure before the worker is reused.
 */
using System;
using System.Collections;
using UnityEngine;
using Belsavel.Core.WorkerQueue;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
    /// <summary>
    /// Setters are private, so an item cannot change once it is built and queued.
    /// </summary>
    public struct PrefabLoaderItem
    {
        public PrefabLoaderItem(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, 
            Action<GameObject> callback, Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays)
        {
            GCManager = gcManager;
            Parent = parentObject;
            PrefabName = prefabName;
            FallbackPrefab = fallbackPrefab;
            Callback = callback;
            FailedCallback = failedCallback;
            PoolConfig = poolConfig;
            WorldPositionStays = worldPositionStays;
        }
        

        public PrefabGCManager GCManager { get; private set; }
        public GameObject Parent { get; private set; }
        public string PrefabName { get; private set; }
        public GameObject FallbackPrefab { get; private set; }
        public Action<GameObject> Callback { get; private set; }
        public Action FailedCallback { get; private set; }
        public PrefabObjectPoolingConfig PoolConfig { get; private set; }
        public bool WorldPositionStays { get; private set; }

    }

    public class PrefabLoaderWorker : IEnumerator, IConfigurableEnumerator<PrefabLoaderItem>
    {

        private AssetLoadRequest _request;
        private PrefabLoaderItem _item;
        private S8Stopwatch _stopWatch;

        /// <summary>
        /// Never assigned, so every step yields null.
        /// </summary>
        public object Current
        {
            get; private set;
        }

        public void Configure(PrefabLoaderItem item)
        {
            WorkerProfiler.Log("Configure() " + GetHashCode());
            _item = item;
            _request = AssetManager.Instance.LoadAsset(_item.PrefabName + ".prefab", null, true);
            _stopWatch = new S8Stopwatch();
            _stopWatch.Start();
        }
        
        /// <summary>
        /// Returns true while the request is still loading. Passing the timeout only reports
        /// through LoadFailed and resets the stopwatch; the load carries on.
        /// </summary>
        public bool MoveNext()
        {
            if (_request.MoveNext())
            {
                if (_stopWatch.ElapsedMilliseconds > GameContextModel<ISharedConstants, SharedConstants>.Instance.LoadAssetTrackingTimeout)
                {
                    PrefabLoader.OnLoadFailed(_item.Parent, new PrefabLoaderFailureEventArgs(_item.PrefabName));
                    _stopWatch.Reset();
                }
                
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Finishes the load instead of rewinding it. On failure FailedCallback runs first, then
        /// Callback receives the fallback instance, so Callback always gets a non-null object.
        /// </summary>
        public void Reset()
        {
            WorkerProfiler.Log("Reset() " + GetHashCode());
            WorkerProfiler.IncrementCounter();
            GameObject newObject = null;
            if (string.IsNullOrEmpty(_request.Error))
            {
                GameObject requestObject = _request.Asset<GameObject>();
                if (requestObject != null)
                {
                    newObject = UnityEngine.Object.Instantiate(requestObject);
                }
            }
            
            if (newObject == null)
            {
                PrefabLoader.OnLoadFailed(_item.Parent, new PrefabLoaderFailureEventArgs(_item.PrefabName));
                if (_item.FailedCallback != null)
                {
                    _item.FailedCallback();
                }
                newObject = PrefabLoader.InstantiateFallbackPrefab(_item.FallbackPrefab);
            }
            
            if (_item.Parent != null)
            {
                newObject.transform.SetParent(_item.Parent.transform, _item.WorldPositionStays);
            }
            _item.GCManager.Track(_item.PrefabName, newObject);
            
            if (_item.Callback != null)
            {
                _item.Callback(newObject);
            }
            // With the request dropped, MoveNext or Reset needs a new Configure before it can run
            // again.
            _request = null;
            WorkerProfiler.IncrementCounter();
        }
    }
}
