/*
 * MonoBehaviour that loads a named prefab as a child of its own GameObject when it starts, cancels
 * any load still running when disabled, and starts a new load when enabled again after a disable.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Core
{
    public class PrefabLoaderComponent : MonoBehaviour
    {
        private IPrefabLoadRequest _request;
        private bool _wasDisabled;
        [SerializeField]
        private string _prefabName;
        [SerializeField]
        private GameObject _fallbackPrefab;
        [SerializeField]
        private bool _worldPositionStays;
        [SerializeField]
        private string _objectPoolKey = string.Empty;
        
        public string ObjectPoolKey { get { return _objectPoolKey; } set { _objectPoolKey = value; } }
        protected void Start()
        {
            _request = LoadPrefab(null);
        }
        
        /// <summary>
        /// Unity calls OnEnable before Start, so the flag stops the first enable from loading a
        /// second copy; only re-enables after OnDisable reload.
        /// </summary>
        private void OnEnable()
        {
            if (_wasDisabled)
            {
                _request = LoadPrefab(null);
            }
            
            _wasDisabled = false;
        }
        
        private void OnDisable()
        {
            if (_request != null)
            {
                _request.Cancel();
            }
            _wasDisabled = true;
        }
        
        public IPrefabLoadRequest LoadPrefab(Action<GameObject> callback)
        {
            // No prefix and a limit of 1, so the pool is asked under the bare prefab name within
            // the pool chosen by ObjectPoolKey.
            var poolConfig = new PrefabObjectPoolingConfig
            {
                objectPoolKey = ObjectPoolKey,
                objectPoolingPrefix = string.Empty,
                objectPoolingLimit = 1
            };

            return PrefabLoader.InstantiateOnObject(gameObject, _prefabName, callback, _fallbackPrefab, null, poolConfig, _worldPositionStays);
        }
    }
}
