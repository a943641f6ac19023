/*
 * Tracks spawned prefab instances per asset name and unloads an asset once every tracked instance
 * of it has been destroyed. In automated mode two coroutines run. One visits a single tracked
 * asset per fixed update in round-robin order and tries to collect it. The other calls
 * Resources.UnloadUnusedAssets every five seconds if anything was collected since the last call.
 * GarbageCollect does the same for all assets at once for manual use. The coroutines start only if
 * the PrefabGC feature is supported and after InitializeCoroutines runs or isAutomated changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

namespace Belsavel.Core
{
    public class PrefabGCManager
    {
        private class GCPrefabInstanceHandler
        {
            private HashSet<GameObject> _list;
            private string _assetKey;

            public GCPrefabInstanceHandler(string assetName)
            {
                _list = new HashSet<GameObject>();
                _assetKey = assetName;
            }

            private bool CanCollect()
            {
                // An empty set cannot be collected, so an asset that has already been collected is
                // not unloaded again until new instances are tracked.
                if (_list.Count == 0)
                {
                    return false;
                }

                var enumerator = _list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    GameObject asset = enumerator.Current;
                    // Destroyed Unity objects compare equal to null, so a single live instance
                    // blocks collection.
                    if (asset != null)
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// The HashSet ignores an instance that is added twice.
            /// </summary>
            public void AddInstance(GameObject instance)
            {
                _list.Add(instance);
            }

            public bool Collect()
            {
                if (!CanCollect())
                {
                    return false;
                }

                // The handler stores the name without an extension, so .prefab is appended for the
                // registry and unload lookups.
                string assetName = _assetKey + ".prefab";
                // This ensures we get the correct LOD version to unload
                var assetKey = AssetManager.Instance.LODRegistry.GetAssetKey(assetName);
                var assetLoader = AssetManager.Instance.AssetLoaderNameFromAssetKey(assetKey);

                // Reports success without clearing the set, so the handler stays collectable and
                // keeps returning true.
                if (assetLoader == null)
                {
                    // This means it failed to unload previously
                    return true;
                }

                // Unload's name does NOT need to be the LOD name,
                // it will find the correct asset loader
                if (AssetManager.Instance.UnloadAsset(assetName))
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("{0}Collect: {1}", "PrefabGCManager#", assetName));
                    // The instance set is cleared only after a successful unload. A false result
                    // leaves it for the next attempt.
                    _list.Clear();
                    return true;
                }

                return false;
            }
        }

        private const int kUnloadPeriod = 5;

        private bool _isAutomated;
        /// <summary>
        /// Indexed both by asset name and by position. Entries are added by Track and never removed
        /// here, so positions stay stable.
        /// </summary>
        private OrderedDictionary<string, GCPrefabInstanceHandler> _assetDictionary;
        /// <summary>
        /// Position of the next handler that UpdateLoop visits.
        /// </summary>
        private int _currentKeyListIndex;

        private CoroutineHelper _updateRoutine;
        private CoroutineHelper _unloadRoutine;
        private bool _shouldUnloadAssets;

        public PrefabGCManager()
        {
            _assetDictionary = new OrderedDictionary<string, GCPrefabInstanceHandler>();
            _currentKeyListIndex = 0;
            _shouldUnloadAssets = false;
            _isAutomated = true;
        }

        // Set this value to false to handle cleanup manually by calling GarbageCollect(),
        // otherwise this script will automatically clean up unused prefab instances
        public bool isAutomated
        {
            get { return _isAutomated; }
            set
            {
                // Setting the current value again does not restart the coroutines. A change stops
                // and restarts them, and StartCoroutines then starts nothing when automation is
                // off.
                if (_isAutomated == value)
                {
                    return;
                }
                _isAutomated = value;
                InitializeCoroutines();
            }
        }

        public void InitializeCoroutines()
        {
            // Stopping first keeps a repeated call from running two copies of each loop.
            StopCoroutines();
            StartCoroutines();
        }

        public void Track(string assetName, GameObject gameObject)
        {
            if (!_assetDictionary.ContainsKey(assetName))
            {
                _assetDictionary[assetName] = new GCPrefabInstanceHandler(assetName);
            }

            _assetDictionary[assetName].AddInstance(gameObject);
        }

        public void GarbageCollect()
        {
            // This check prevents spamming breadcrumbs when there are no assets to GC
            if (_assetDictionary.Count == 0)
            {
                return;
            }

            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("{0}{1}", "PrefabGCManager#GarbageCollect: ", _assetDictionary.Count));
            // Tries every handler and ignores each result, then unloads unused assets once.
            for (int i = 0; i < _assetDictionary.Count; ++i)
            {
                GCPrefabInstanceHandler handler = _assetDictionary[i];
                handler.Collect();
            }

            Resources.UnloadUnusedAssets();
        }

        private void StartCoroutines()
        {
            // Both checks are made only when the coroutines start, so a later change in feature
            // support needs another InitializeCoroutines call.
            if (!GameContextModel<AppVersionsMessage, AppVersions>.Instance.SupportsFeature("PrefabGC"))
            {
                return;
            }

            if (!isAutomated)
            {
                return;
            }

            _updateRoutine = CoroutineHelper.StartCoroutine(UpdateLoop());
            _unloadRoutine = CoroutineHelper.StartCoroutine(UnloadLoop());
        }

        private void StopCoroutines()
        {
            if (_updateRoutine != null && _updateRoutine.IsRunning())
            {
                _updateRoutine.Stop();
            }
            if (_unloadRoutine != null && _unloadRoutine.IsRunning())
            {
                _unloadRoutine.Stop();
            }
        }

        // This iterator is mean to be executed once a fixed per frame to handle prefab clean up
        private IEnumerator UpdateLoop()
        {
            while (true)
            {
                yield return CoroutineHelper.WaitForFixedUpdate;

                // The index wraps before the empty check. Example: with 3 tracked assets the
                // visits run 0, 1, 2, 0, and an asset added later joins the cycle at its position.
                if (_currentKeyListIndex >= _assetDictionary.Count)
                {
                    _currentKeyListIndex = 0;
                }

                if (_assetDictionary.Count == 0)
                {
                    continue;
                }

                GCPrefabInstanceHandler handler = _assetDictionary[_currentKeyListIndex];
                // A successful collect only raises the flag, so several collections within one
                // period share a single sweep in UnloadLoop.
                if (handler.Collect())
                {
                    _shouldUnloadAssets = true;
                }

                _currentKeyListIndex++;
            }
        }

        // This unload loop is meant to be executed every X seconds to unload asset bundles and provide
        // assets default values
        private IEnumerator UnloadLoop()
        {
            while (true)
            {
                // Example: five collections within one five-second window lead to a single
                // UnloadUnusedAssets call at the end of that window.
                yield return new WaitForSeconds(kUnloadPeriod);
                if (_shouldUnloadAssets)
                {
                    Resources.UnloadUnusedAssets();
                    _shouldUnloadAssets = false;
                }

            }
        }
    }
}
