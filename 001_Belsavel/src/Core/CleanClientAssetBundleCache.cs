/*
 * Clears Unity's whole asset bundle cache once for each newer reset time the server schedules. Two
 * timestamps are persisted in a protobuf file under the persistent data path: the scheduled reset
 * and the last reset performed. Awake reads the file, and if the scheduled time is newer it clears
 * the cache once Caching is ready, then saves the performed time. Game context updates only raise
 * and persist the scheduled time, so a newly scheduled reset runs at the next Awake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

namespace Belsavel.Core
{
    public class CleanClientAssetBundleCache: UnityEngine.MonoBehaviour
    {
        private const string kCleanClientCacheFeature = "CleanClientCache";

        /// <summary>
        /// A clean is pending while this value exceeds _previousCacheResetTimestamp. The two values
        /// are only ever compared with each other here.
        /// </summary>
        private long _scheduledCacheResetTimestamp = 0;
        private long _previousCacheResetTimestamp = 0;

        /// <summary>
        /// These hold the existing cache limits while ClearCache runs, and null means nothing is
        /// saved.
        /// </summary>
        private long? _savedMaximumAvailableDiskSpace = null;
        private int? _savedExpirationDelay = null;

        private Belsavel.Core.Protobuf.ProtobufCache<CleanClientAssetBundleCacheCacheMessage> _protobufCache;
        /// <summary>
        /// This is false when no cached message was read. It decides whether the first scheduled
        /// time from the server is treated as already done.
        /// </summary>
        private bool _cacheMessageExists = false;

        public static string CachePath
        {
            get { return DeviceUtils.Instance.PersistentDataPath + "/shouldCleanClientAssetBundleCacheCacheMessageV2.pb"; }
        }

        private void Awake()
        {
            _protobufCache = new Belsavel.Core.Protobuf.ProtobufCache<CleanClientAssetBundleCacheCacheMessage>(
                CachePath);

            Belsavel.Core.GameContext.GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            
            ReadCachedMessage();
            if (ShouldCleanCache())
            {
                ForceCleanCache();
            }
        }

        private void OnDestroy()
        {
            Belsavel.Core.GameContext.GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
        }

        private void ForceCleanCache()
        {
            // Unity doesn't let you write to cache before it's ready, and it's a global flag, so wait until it's ready.
            StartCoroutine(WaitForAssetBundleCacheReady(() =>
            {
                // Both limits are zeroed around ClearCache and restored afterwards. Only a
                // successful clear records the reset, so a failed clear is attempted again at the
                // next Awake.
                SetLimits();
                bool cleaned = UnityEngine.Caching.ClearCache();
                UnsetLimits();
                if (cleaned)
                {
                    _previousCacheResetTimestamp = _scheduledCacheResetTimestamp;
                    WriteCachedMessage();
                }
            }));
        }

        private IEnumerator WaitForAssetBundleCacheReady(System.Action callback)
        {
            // Polls once per frame. If the cache never becomes ready, the coroutine keeps waiting
            // and the callback never runs.
            while (!UnityEngine.Caching.ready)
            {
                yield return null;
            }

            if (callback != null)
            {
                callback();
            }
        }

        private void ReadCachedMessage()
        {
            if (_protobufCache == null)
            {
                return;
            }

            CleanClientAssetBundleCacheCacheMessage message =
                _protobufCache.ReadFromCache();
            if (message != null)
            {            
                _scheduledCacheResetTimestamp = message.scheduledCacheResetTimestamp;
                _previousCacheResetTimestamp = message.previousCacheResetTimestamp;
                _cacheMessageExists = true;
            }
            else
            {
                _cacheMessageExists = false;
            }
        }

        private void WriteCachedMessage()
        {
            if (_protobufCache == null)
            {
                return;
            }

            CleanClientAssetBundleCacheCacheMessage message =
                new CleanClientAssetBundleCacheCacheMessage(
                    _scheduledCacheResetTimestamp,
                    _previousCacheResetTimestamp);

            _protobufCache.WriteToCache(message);
        }

        private bool ShouldCleanCache()
        {
            // Example: scheduled 200 with previous 100 triggers a clean. Equal values, including
            // the 0 and 0 left by a missing file, do not.
            return _scheduledCacheResetTimestamp > _previousCacheResetTimestamp;
        }
        
        private void SetLimits()
        {
            _savedMaximumAvailableDiskSpace = UnityEngine.Caching.maximumAvailableDiskSpace;
            _savedExpirationDelay = UnityEngine.Caching.expirationDelay;
            UnityEngine.Caching.maximumAvailableDiskSpace = 0;
            UnityEngine.Caching.expirationDelay = 0;
        }
        
        private void UnsetLimits()
        {
            // A limit is restored only if it is still zero, so a value set elsewhere during the
            // clear is kept.
            if (_savedMaximumAvailableDiskSpace != null && UnityEngine.Caching.maximumAvailableDiskSpace == 0)
            {
                UnityEngine.Caching.maximumAvailableDiskSpace = (long)_savedMaximumAvailableDiskSpace;
                _savedMaximumAvailableDiskSpace = null;
            }

            if (_savedExpirationDelay != null && UnityEngine.Caching.expirationDelay == 0)
            {
                UnityEngine.Caching.expirationDelay = (int)_savedExpirationDelay;
                _savedExpirationDelay = null;
            }
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Only a strictly newer scheduled time is accepted, and it is written to disk at once.
            // The clean itself waits for the next Awake.
            if (updatedKeys.ContainsKey("AppConstants"))
            {
                Belsavel.Core.AppConstants.ISharedConstants contextWithAppConstants =
                    updatedKeys["AppConstants"] as Belsavel.Core.AppConstants.ISharedConstants;
                if (contextWithAppConstants != null &&
                    contextWithAppConstants.SharedConstants.scheduledClientCacheResetTimestamp >
                    _scheduledCacheResetTimestamp)
                {
                    _scheduledCacheResetTimestamp = contextWithAppConstants.SharedConstants.scheduledClientCacheResetTimestamp;
                    // Without a prior cache file the previous time is set equal to the scheduled
                    // one, so a reset scheduled before this file existed does not clear the cache.
                    // Example: a fresh install that receives 500 stores 500 and 500, and
                    // ShouldCleanCache stays false. The flag is set only by ReadCachedMessage, so
                    // this holds for the whole session.
                    if (!_cacheMessageExists) {
                        _previousCacheResetTimestamp = contextWithAppConstants.SharedConstants.scheduledClientCacheResetTimestamp;
                    }
                    WriteCachedMessage();
                }      
            }                      
        }       
    }
}
