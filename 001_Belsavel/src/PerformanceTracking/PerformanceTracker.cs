/*
 * Gathers the game's performance trackers as components on its own GameObject, switches them on
 * and off together, and sends their data through S8Logger track records. Awake fetches or adds
 * every tracker component, creates the FPS bucket tracker, applies the serialized on-awake flag
 * and then publishes the instance through the static PerfTracker. EnablePerformanceTracking runs
 * again each time the game context reports new AppConstants. Enabling subscribes TrackData to
 * ChangeEventController.OnWillSendChangeEvents, and the FPS bucket tracker starts only once
 * SharedInit has advanced to the game. On each send, TrackData flushes every tracker, sends a
 * record for each one that yields data, and then raises OnPerformanceDataFlushed. A final region
 * exposes the FPS and stall server trackers to in-game performance meters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Belsavel.PerformanceTracking.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.AppConstants;
using Belsavel.Core.Initialization;
using Belsavel.Core.ChangeEvents;
using Belsavel.S8Log;

namespace Belsavel.PerformanceTracking
{
    public class PerformanceTracker : MonoBehaviour
    {
        /// <summary>
        /// This feature name is passed to SupportsFeature in both CanTrackData and TrackData, so
        /// the diagnostics tracker is only checked and flushed while the app versions support it.
        /// </summary>
        private static string kPerfDiagnosticsTrackingName = "PerformanceDiagnosticsTracking";

        /// <summary>
        /// Stays null until some instance finishes Awake, and a later Awake on another instance
        /// overwrites it.
        /// </summary>
        private static PerformanceTracker _performanceTracker;
        public static PerformanceTracker PerfTracker
        {
            get {
                return _performanceTracker;
            }
            set {
                _performanceTracker = value;
            }
        }

        /// <summary>
        /// Every tracker property is assigned in Awake, and the methods below use them without null
        /// checks, so none of them should be called before Awake.
        /// </summary>
        public FPSServerTracker FPSServerTracker { get; private set; }
        public FPSTracker       FPSLocalTracker { get; private set; }
        public FPSBucketTracker FPSBucketTracker { get; private set; }
        public IOSDrawCallTracker IOSDrawCallTracker { get; private set; }
        public StallServerTracker StallServerTracker { get; private set; }
        public PerformanceDiagnosticsServerTracker PerformanceDiagnosticsServerTracker { get; private set; }
        public DownloadServerTracker DownloadServerTracker { get; private set; }
        public LoadTimeTracker LoadTimeTracker { get; private set; }
        public ConnectionErrorTracker ConnectionErrorTracker { get; private set; }
        public DialogShowTimeTracker DialogShowTimeTracker { get; private set; }
        public UptimeTracker UptimeTracker { get; private set; }
        public Core.FailureTracker FailureTracker { get; private set; }

        void Awake()
        {
            // This subscription is paired with the removal in OnDestroy, so context updates stop
            // reaching a destroyed tracker.
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;

            // GetOrAddComponent reuses a tracker already on the GameObject, so trackers placed on
            // the prefab keep their serialized settings.
            FPSServerTracker = this.GetOrAddComponent<FPSServerTracker>();
            FPSLocalTracker = this.GetOrAddComponent<FPSTracker>();
            IOSDrawCallTracker = this.GetOrAddComponent<IOSDrawCallTracker>();
            StallServerTracker = this.GetOrAddComponent<StallServerTracker>();
            PerformanceDiagnosticsServerTracker = this.GetOrAddComponent<PerformanceDiagnosticsServerTracker>();
            DownloadServerTracker = this.GetOrAddComponent<DownloadServerTracker>();
            LoadTimeTracker = this.GetOrAddComponent<LoadTimeTracker>();
            ConnectionErrorTracker = this.GetOrAddComponent<ConnectionErrorTracker>();
            DialogShowTimeTracker = this.GetOrAddComponent<DialogShowTimeTracker>();
            UptimeTracker = this.GetOrAddComponent<UptimeTracker>();
            FailureTracker = this.GetOrAddComponent<Core.FailureTracker>();

            // Unlike the others, this tracker is a plain object created with new rather than a
            // component.
            FPSBucketTracker = new FPSBucketTracker();
            
            // conditional activation after all variables are instantiated
            EnablePerformanceTracking(_enableTrackingOnAwake);
            PerfTracker = this;
        }

        /// <summary>
        /// Removing a handler that was never added is a no-op for C# events, so this is safe
        /// whatever enable state the tracker reached.
        /// </summary>
        void OnDestroy()
        {
            SharedInit.OnAdvancedToGame -= HandleAdvancedToGame;
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            ChangeEventController.OnWillSendChangeEvents -= TrackData;
        }

        void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // The handler acts only when the update includes the "AppConstants" key and
            // SharedConstants is loaded. It then reapplies the server flag, which can switch
            // tracking either on or off.
            if (updatedKeys.ContainsKey("AppConstants") &&
                SharedConstants.IsAvailable())
            {
                EnablePerformanceTracking(SharedConstants.Instance.IsPerformanceTrackingEnabled);
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes itself and records the flag that later
        /// EnablePerformanceTracking calls use to start the FPS bucket tracker directly.
        /// </summary>
        void HandleAdvancedToGame()
        {
            SharedInit.OnAdvancedToGame -= HandleAdvancedToGame;
            _hasAdvancedToGame = true;

            if(!_isTrackingEnabled)
                return;

            //Tracking wasn't enabled because Advancedtagame wasn't called.
            if(FPSBucketTracker != null)
                FPSBucketTracker.StartTracking();
        }

        /// <summary>
        /// Starts false and changes only inside EnablePerformanceTracking. It guards the GameObject
        /// activation and the TrackData subscription against repeated calls.
        /// </summary>
        bool _isTrackingEnabled = false;
        
        private bool _hasAdvancedToGame = false;
        [SerializeField]
        bool _enableTrackingOnAwake = false;

        /// <summary>
        /// Allocated on the first flush and reused afterwards, so the same array instance is handed
        /// to every frame-rate record.
        /// </summary>
        private float[] _fpsBucketData;
        
        public void EnablePerformanceTracking(bool enabled)
        {
            // Only a real change of state toggles the GameObject and the TrackData subscription.
            // The per-tracker setters below run on every call, so calling with true twice
            // re-enables the sub-trackers without subscribing TrackData again.
            if(_isTrackingEnabled!=enabled)
            {
                gameObject.SetActive(enabled);
                _isTrackingEnabled = enabled;
                
                if(enabled)
                    StartTracking();
                else
                    StopTracking();
            }

            IOSDrawCallTracker.SetEnableDrawCallTracking(enabled);
            StallServerTracker.SetEnableTracking(enabled);
            PerformanceDiagnosticsServerTracker.SetEnableTracking(enabled);
            DownloadServerTracker.SetEnableTracking(enabled);
            FPSLocalTracker.SetEnableFPSTracking(enabled);
            LoadTimeTracker.EnableTimeTracking(enabled);
            DialogShowTimeTracker.EnableTimeTracking(enabled);
            UptimeTracker.EnableTimeTracking(enabled);

            // Once the game has been entered, the FPS bucket tracker starts at once. Before that,
            // an enable defers its start to HandleAdvancedToGame.
            if(_hasAdvancedToGame && enabled!=false)
            {
                FPSBucketTracker.StartTracking();
            }
            else if (enabled) // only if we are actually enabled
            {
                // The handler is removed before it is added, so repeated enable calls before
                // advancing leave a single subscription.
                SharedInit.OnAdvancedToGame -= HandleAdvancedToGame;
                SharedInit.OnAdvancedToGame += HandleAdvancedToGame;
            }
        }

        /// <summary>
        /// The enum's name string is the timer key. The end call passes the enum itself together
        /// with a step identifier.
        /// </summary>
        public void StartLoadTimeComponentTracking(LoadTimeTracker.LoadTimeComponents loadComponentIdentifier)
        {
            LoadTimeTracker.StartTimer(loadComponentIdentifier.ToString());
        }
        
        public void EndLoadTimeComponentTracking(LoadTimeTracker.LoadTimeComponents loadComponentIdentifier, string loadStepIdentifier)
        {
            LoadTimeTracker.EndTimerWithOverrideData(loadComponentIdentifier, loadStepIdentifier);
        }

        /// <summary>
        /// Routes by key type: dialog timers are keyed by data, load-time timers by
        /// trackingKey.Key, and uptime timers by both. Any other type returns false.
        /// </summary>
        public bool StartTrackingKey(TrackingKey trackingKey, string data = "")
        {
            switch (trackingKey.Type)
            {
                case TrackingKey.KeyType.DialogShowTime:  return DialogShowTimeTracker.StartTimer(data);
                case TrackingKey.KeyType.LoadTime:        return LoadTimeTracker.StartTimer(trackingKey.Key);
                case TrackingKey.KeyType.Uptime:          return UptimeTracker.StartTimerWithKeyAndData(trackingKey.Key, data);
			}
            return false;
        }

        /// <summary>
        /// Uptime keys, like unknown types, fall through and report 0.
        /// </summary>
        public float ElapsedTimeForKey(TrackingKey trackingKey, string data = "")
        {
            switch (trackingKey.Type)
            {
                case TrackingKey.KeyType.DialogShowTime:  return DialogShowTimeTracker.ElapsedTimeForKey(data);
                case TrackingKey.KeyType.LoadTime:        return LoadTimeTracker.ElapsedTimeForKey(trackingKey.Key);
			}
            return 0f;
        }

        public bool EndTrackingKey(TrackingKey trackingKey, string data = "")
        {
            switch (trackingKey.Type)
            {
                case TrackingKey.KeyType.DialogShowTime: return DialogShowTimeTracker.EndTimer(data);
                case TrackingKey.KeyType.LoadTime:       return LoadTimeTracker.EndTimer(trackingKey.Key);
                case TrackingKey.KeyType.Uptime:         return UptimeTracker.EndTimerWithKeyAndData(trackingKey.Key, data);
		    }
            return false;
        }

        public void StartTracking()
        {
            // Removing the handler first means repeated StartTracking calls leave TrackData
            // subscribed exactly once.
            StopTracking();

            ChangeEventController.OnWillSendChangeEvents      += TrackData;
        }
    
        public void StopTracking()
        {
            ChangeEventController.OnWillSendChangeEvents -= TrackData;
        }

        /// <summary>
        /// The empty delegate lets TrackData raise the event without a null check.
        /// </summary>
        public static event Action OnPerformanceDataFlushed = delegate {}; 

        /// <summary>
        /// The OR short-circuits on the first source with something to send. Because the
        /// hardware-config flag starts unset, flushes keep proceeding until that config has been
        /// tracked once.
        /// </summary>
        private bool CanTrackData()
        {
            return FPSBucketTracker.HasData || IOSDrawCallTracker.HasData() || LoadTimeTracker.HasData() || StallServerTracker.HasData() || DialogShowTimeTracker.HasData() || UptimeTracker.HasData()
                    || ShouldTrackDiskSpace()
                    || ( GameContextModel<AppVersionsMessage, AppVersions>.Instance.SupportsFeature(kPerfDiagnosticsTrackingName) && PerformanceDiagnosticsServerTracker.HasData())
                    || ShouldTrackHardwareConfig();
        }

        private void TrackData()
        {
            // This gate stops empty flushes from doing any work or raising
            // OnPerformanceDataFlushed.
            if (!CanTrackData())
            {
                return;
            }

            // LoadTimeTracker.FlushData is called for its own effect, and nothing it returns is
            // used here.
            LoadTimeTracker.FlushData();

            // Dialog data is flushed now but sent near the end, after the other categories.
            DialogShowTimeMessage[] dialogDataMessages = DialogShowTimeTracker.FlushData();

			if (_fpsBucketData == null) {
				_fpsBucketData = new float[FPSBucketTracker.TrackingData.FPSBucketDataLength];
			}
			// FlushData fills the shared buffer and returns whether there is frame-rate data worth
			// sending.
			bool trackFPSBucketData = FPSBucketTracker.TrackingData.FlushData(_fpsBucketData);
			FPSClientTrackData frameRateTrackData;
            if (trackFPSBucketData)
            {
				// GetTrackDataWithCategory can return null, and every block below then skips the
				// send for that category.
				frameRateTrackData = S8Logger.Instance.GetTrackDataWithCategory<FPSClientTrackData>(FPSClientTracker.CAT_FRAME_RATE);
				if (frameRateTrackData != null) {
					frameRateTrackData.TimeSinceTrackingStart = FPSBucketTracker.TimeSinceTrackingStart;
					frameRateTrackData.FPSBucketData = _fpsBucketData;
					frameRateTrackData.Send();
				}
            }

			// A null sample means there was no draw-call data since the last flush.
			FPSSampleMessage iOsDrawCallData = IOSDrawCallTracker.FlushData();
			DrawCallClientTrackData drawCallTrackData;
            if (iOsDrawCallData != null)
            {
				drawCallTrackData = S8Logger.Instance.GetTrackDataWithCategory<DrawCallClientTrackData>(DrawCallClientTracker.CAT_DRAW_CALL);
				if (drawCallTrackData != null) {
					drawCallTrackData.drawCallCount = iOsDrawCallData.drawCallCount;
					drawCallTrackData.batchCallCount = iOsDrawCallData.batchCount;
					drawCallTrackData.Send();
				}
            }

			StallSampleMessage stallData = StallServerTracker.FlushData();
			StallClientTrackData stallTrackData;
            if(stallData != null)
            {
                stallTrackData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<StallClientTrackData>(StallClientTracker.CAT_STALLS);
                if(stallTrackData != null) {
                    stallTrackData.stalls = stallData.stalls;
                    stallTrackData.stallsAverageTime = stallData.stallsAvg;
                    stallTrackData.stallsMaxTime = stallData.stallsMax;
                    stallTrackData.stallsTimeStdDeviation = stallData.stallsStdDeviation;
                    stallTrackData.Send();
                }
            }

            if (GameContextModel<AppVersionsMessage, AppVersions>.Instance.SupportsFeature(kPerfDiagnosticsTrackingName))
            {
                PerformanceDiagnosticsMessage perfDiagnosticsData = PerformanceDiagnosticsServerTracker.FlushData();
                PerformanceDiagnosticsTrackData perfDiagnosticsTrackData;
                if (perfDiagnosticsData != null)
                {
                    perfDiagnosticsTrackData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<PerformanceDiagnosticsTrackData>(PerformanceDiagnosticsTracker.CAT_PERF_DIAG);
                    if (perfDiagnosticsTrackData != null) {
                        perfDiagnosticsTrackData.gameObjects = perfDiagnosticsData.gameObjects;
                        perfDiagnosticsTrackData.activeGameObjects = perfDiagnosticsData.activeGameObjects;
                        perfDiagnosticsTrackData.visibleVertices = perfDiagnosticsData.visibleVertices;
                        perfDiagnosticsTrackData.visibleRenderers = perfDiagnosticsData.visibleRenderers;
                        perfDiagnosticsTrackData.visibleMaterials = perfDiagnosticsData.visibleMaterials;
                        perfDiagnosticsTrackData.visibleShaders = perfDiagnosticsData.visibleShaders;
                        perfDiagnosticsTrackData.Send();
                    }
                }
            }

            DownloadSampleMessage databytesAndFiles = DownloadServerTracker.FlushData();
            DownloadClientTrackData downloadTrackData;
            if (databytesAndFiles != null)
            {
				downloadTrackData = S8Logger.Instance.GetTrackDataWithCategory<DownloadClientTrackData>(DownloadClientTracker.CAT_DOWNLOADS);
				if (downloadTrackData != null) {
					downloadTrackData.bytesDownloaded = databytesAndFiles.bytesDownloaded;
					// The list-typed sample fields are copied into the string arrays that the
					// download record holds.
					downloadTrackData.filesDownloaded = databytesAndFiles.filesDownloaded.ToArray();
					downloadTrackData.failedDownloads = databytesAndFiles.failedDownloads.ToArray();
					downloadTrackData.Send();
				}
            }
            if (dialogDataMessages != null) {
                // One record object is reused for every dialog: its fields are overwritten and
                // sent once per dialog message. For example, three flushed dialogs produce three
                // sends.
                DialogS8LogTrackData dialogTrackData = S8Logger.Instance.GetTrackDataWithCategory<DialogS8LogTrackData>(DialogS8LogTracker.CAT_DIALOG_DATA);
                if (dialogTrackData != null) {
                    for (int i = 0; i < dialogDataMessages.Length; i++) {
                        DialogShowTimeMessage dialogMessage = dialogDataMessages[i];
                        dialogTrackData.Name = dialogMessage.name;
                        dialogTrackData.ShownCount = dialogMessage.shownCount;
                        dialogTrackData.AvgLoadTime = dialogMessage.avgTime;
                        dialogTrackData.MaxLoadTime = dialogMessage.maxTime;
                        dialogTrackData.Send();
                    }
                }
            }

            var arr = UptimeTracker.FlushData();
            // The uptime result is walked with a non-generic enumerator, and each element is cast
            // to UptimeTrackData and sent directly.
            var enumerator = arr.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var uptimeTrackData = (UptimeTrackData)enumerator.Current;
                uptimeTrackData.Send();
            }

            if (ShouldTrackDiskSpace()) {
                DiskSpaceTrackData diskSpaceTrackData = S8Logger.Instance.GetTrackDataWithCategory<DiskSpaceTrackData>(DiskSpaceS8LogTracker.CAT_DISK_SPACE_DATA);
                if (diskSpaceTrackData != null) {
                    Dictionary<string, string> diskInfo = DeviceUtils.Instance.GetDiskInfo();
                    // Free and total space are set only when the device reports those keys. The
                    // cache figures come from UnityEngine.Caching.
                    if (diskInfo.ContainsKey("freeSpace")) {
                        diskSpaceTrackData.FreeSpace = diskInfo["freeSpace"];
                    }
                    if (diskInfo.ContainsKey("totalSpace")) {
                        diskSpaceTrackData.TotalSpace = diskInfo["totalSpace"];
                    }
                    diskSpaceTrackData.DownloadedContentTotalSize = UnityEngine.Caching.spaceOccupied;
                    diskSpaceTrackData.TotalSpaceInCache = UnityEngine.Caching.maximumAvailableDiskSpace;
                    diskSpaceTrackData.Send();

                    // The timestamp is saved only after a record was sent, so a null record makes
                    // the disk-space check retry on the next flush.
                    PlayerPrefsX.SetLong("diskSpaceTrackerTimestamp", TimeUtils.Now);
                }
            }

            // The flag is set only when TrackHardwareConfig reports success, so a failed attempt
            // is retried on later flushes.
            if (ShouldTrackHardwareConfig() && S8LogHardwareTracker.TrackHardwareConfig()) {
                SetTrackedHardwareConfig();
            }

            OnPerformanceDataFlushed();
        }

        private bool ShouldTrackDiskSpace() {
            // An interval of zero or less turns disk-space tracking off. Otherwise, with an
            // interval of 3600, a last timestamp of 1000 and a current time of 4700, the
            // difference is 3700, which is at least 3600, so tracking runs.
            int trackingInterval = SharedConstants.Instance.DiskSpaceTrackingInterval;
            if (trackingInterval <= 0) {
                return false;
            }

            long lastTrackedTimestamp = PlayerPrefsX.GetLong("diskSpaceTrackerTimestamp");

            return TimeUtils.Now - lastTrackedTimestamp >= trackingInterval;
        }

        private bool ShouldTrackHardwareConfig() {
            // The flag persists in player prefs, so the hardware config is sent once per install
            // rather than once per session.
            return !PlayerPrefsX.GetBool("HasTrackedHardwareConfigFlag");
        }

        private void SetTrackedHardwareConfig() {
            PlayerPrefsX.SetBool("HasTrackedHardwareConfigFlag", true);
        }

		#region FPS&StallTracker Exposed Methods for In-game Performance Meters

            public struct GraphicsPerformanceTrackersEnabledStates
            {
                /// <summary>
                /// Turns on both FPS and stall tracking, with 0.5 between FPS samples.
                /// </summary>
                public static readonly GraphicsPerformanceTrackersEnabledStates allEnabled
                    = new GraphicsPerformanceTrackersEnabledStates(true, 0.5f, true);

                public bool fpsTrackerState;
                public float fpsTimeBetweenSamples;
                public bool stallTrackerState;

                public GraphicsPerformanceTrackersEnabledStates(bool fpsTrackerState, float fpsTimeBetweenSamples, bool stallTrackerState)
                {
                    this.fpsTrackerState = fpsTrackerState;
                    this.fpsTimeBetweenSamples = fpsTimeBetweenSamples;
                    this.stallTrackerState = stallTrackerState;
                }
            }

            public struct GraphicsPerformanceTrackerStats
            {
                public FPSSampleMessage fpsMessage;
                public StallSampleMessage stallMessage;

                public GraphicsPerformanceTrackerStats(FPSSampleMessage fpsMessage, StallSampleMessage stallMessage)
                {
                    this.fpsMessage = fpsMessage;
                    this.stallMessage = stallMessage;
                }

                /// <summary>
                /// Each part stays empty when its message is null, so with both null the result is
                /// an empty string.
                /// </summary>
                public override string ToString()
                {
                    string fpsPortion = string.Empty;
                    if (fpsMessage != null)
                    {
                        fpsPortion = string.Format("fpsAvg: {0}\nfpsMin: {1}\nfpsStdDeviation: {2}\n",
                            fpsMessage.fpsAvg,
                            fpsMessage.fpsMin,
                            fpsMessage.fpsStdDeviation);
                    }

                    string stallPortion = string.Empty;
                    if (stallMessage != null)
                    {
                        stallPortion = string.Format("stalls: {0},\nstallsAvg: {1},\nstallsMax: {2},\nstallsStdDeviation: {3}\n",
                            stallMessage.stalls,
                            stallMessage.stallsAvg,
                            stallMessage.stallsMax,
                            stallMessage.stallsStdDeviation);
                    }

                    return fpsPortion + stallPortion;
                }
            }

            public GraphicsPerformanceTrackersEnabledStates GetGraphicsPerformanceTrackerStates()
            {
                return new GraphicsPerformanceTrackersEnabledStates(FPSServerTracker.IsFPSTrackingEnabled, FPSServerTracker.timeBetweenSamples, StallServerTracker.IsTrackingEnabled);
            }

            public void SetGraphicsPerformanceTrackingEnabled(GraphicsPerformanceTrackersEnabledStates states)
            {
                // A new sample interval first disables FPS tracking, so the enable below restarts
                // it with that interval. For example, going from 1.0 to 0.5 with the FPS state
                // true sets 0.5, disables tracking, then enables it again.
                if (states.fpsTimeBetweenSamples != FPSServerTracker.timeBetweenSamples)
                {
                    FPSServerTracker.timeBetweenSamples = states.fpsTimeBetweenSamples;
                    FPSServerTracker.SetEnableFPSTracking(false);
                }

                FPSServerTracker.SetEnableFPSTracking(states.fpsTrackerState);

                StallServerTracker.SetEnableTracking(states.stallTrackerState);
            }

            public void EnableAllGraphicsPerformanceTracking()
            {
                SetGraphicsPerformanceTrackingEnabled(GraphicsPerformanceTrackersEnabledStates.allEnabled);
            }

            public void ResetAllGraphicsPerformanceTrackers()
            {
                FPSServerTracker.ResetTracking();
                StallServerTracker.ResetTracking();
            }
            
            /// <summary>
            /// This flush drains the server FPS and stall trackers directly. Stall data taken here
            /// is therefore no longer available to TrackData.
            /// </summary>
            public GraphicsPerformanceTrackerStats FlushGraphicsPerformanceTrackers()
            {
                return new GraphicsPerformanceTrackerStats(
                    FPSServerTracker.FlushData(),
                    StallServerTracker.FlushData());
            }
        #endregion
    }

}
