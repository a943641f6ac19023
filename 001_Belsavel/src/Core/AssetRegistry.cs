/*
 * Lazily created singleton that sets Application.targetFrameRate and vSync. The values come from a
 * client-given rate or from server-provided shared constants, and the class also looks up
 * quality-tiered asset names. Initialize and InitializeWithTargetFrameRate subscribe to
 * game-context updates and apply the settings at once; later "AppConstants" updates apply them
 * again. On every refresh, a positive client rate is applied before the server values are read and
 * takes their place. vSync is turned on for targets of 60 or more and off otherwise.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.Core 
{
    /// <summary>
    /// Tells the game which asset to use for each platform (normal/HD/SD).
    /// </summary>
    public class AssetRegistry 
    {
        /// <summary>
        /// The last server rate applied; together with the current device tier it decides whether a
        /// refresh has anything to change.
        /// </summary>
        private int _targetFrameRateFromServer;
        private int _targetFrameRateFromClient;

        private static AssetRegistry _instance;

        private AssetQuality _currentDeviceTier = AssetQuality.kHigh;

        private AssetRegistry() { }

        public static AssetRegistry Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AssetRegistry();
                }
                return _instance;
            }
        }

        public void Initialize()
        {
            // Zero means no client rate, so the server constants decide.
            InitializeWithTargetFrameRate(0);
        }

        public void InitializeWithTargetFrameRate(int targetFrameRate)
        {
            _targetFrameRateFromClient = targetFrameRate;
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            RefreshQualityLevel();
        }

        public string GetAssetName(string assetName)
        {
            string suffix;
            // TryGetValue leaves suffix null when the name has no entry, so the method returns the
            // mapped value or null, never the input name.
            GameContextModel<ISharedConstants, SharedConstants>.Instance.QualityTieredAssets.TryGetValue(assetName, out suffix);
            return suffix;
        }

        private void RefreshQualityLevel()
        {
            // A client rate returns before shared constants are read, so device tier and
            // antialiasing are left untouched.
            if (_targetFrameRateFromClient > 0) {
                Application.targetFrameRate = _targetFrameRateFromClient;
                SetVSyncCountIfNecessary();
                return;
            }
            
            AssetQuality deviceTier = AssetQuality.kHigh;
            int targetFrameRate = _targetFrameRateFromServer;
            // Without shared constants the tier is taken as high and the rate stays at the last
            // server value.
            if (SharedConstants.IsAvailable())
            {
				targetFrameRate = GameContextModel<ISharedConstants, SharedConstants>.Instance.TargetFrameRate;
				deviceTier = GameContextModel<ISharedConstants, SharedConstants>.Instance.DeviceTier;
                QualitySettings.antiAliasing = GameContextModel<ISharedConstants, SharedConstants>.Instance.AntiAliasing;
			}

            // Nothing is reapplied when neither tier nor rate changed.
            if (_currentDeviceTier.Equals(deviceTier) && _targetFrameRateFromServer == targetFrameRate)
            {
                return;
            }

            _targetFrameRateFromServer = targetFrameRate;

            // A tier value outside the enum is ignored and the previous tier is kept.
            if (Enum.IsDefined(typeof(AssetQuality), deviceTier))
            {
                _currentDeviceTier = deviceTier;
            }
            
            // Example: a server rate of 0 with tier kMedium gives 30 fps and vSync off; with kHigh
            // it gives 60 fps and a vSync count of 1.
            if(_targetFrameRateFromServer > 0) {
                Application.targetFrameRate = _targetFrameRateFromServer;
            } else {
                if(_currentDeviceTier == AssetQuality.kLow) {
                    Application.targetFrameRate = 30;
                } else if(_currentDeviceTier == AssetQuality.kMedium) {
                    Application.targetFrameRate = 30;
                } else {
                    Application.targetFrameRate = 60;
                }
            }
            SetVSyncCountIfNecessary();
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            if (updatedKeys.ContainsKey("AppConstants"))
            {
                RefreshQualityLevel();
            }
        }
        
        private void SetVSyncCountIfNecessary()
        {
            // A count of 1 waits for every vertical blank; 0 lets frames present without waiting.
            if(Application.targetFrameRate >= 60) {
                QualitySettings.vSyncCount = 1;
            } else {
                QualitySettings.vSyncCount = 0;
            }
        }
    }
}
