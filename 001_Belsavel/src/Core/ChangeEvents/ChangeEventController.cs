/*
 * Queues change events on the client, gives them consecutive version numbers and gets them to the
 * server. Events travel either attached to a blocking API request or through an
 * ApplyChangesMessage request, which is sent on a jittered timer, on pause or quit, or on demand.
 * ChangeEvents collects new events, and PendingChangeEvents holds the batch last attached to a
 * request. A successful request clears the pending batch, a non-sync error puts it back ahead of
 * newer events, and a sync error renumbers both queues from the server's version. Nothing runs on
 * the timer or gets written to the cache file until the first ChangeEventVersion arrives from the
 * game context or a cache restore sets the version. Both queues are saved to a protobuf file so
 * they survive restarts.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;
using Belsavel.S8Log;

namespace Belsavel.Core.ChangeEvents {
	public class ChangeEventController : Singleton<ChangeEventController>, IChangeEventController {

		/// <summary>
		/// Seconds between timer-driven flush attempts, measured from LastFlushChangeEventsTime.
		/// </summary>
		public float changeEventTimerInterval = 20.0f;
		/// <summary>
		/// Total width of the random jitter added to each stored flush time; with 20 and 8 the next
		/// timer flush comes 16 to 24 seconds after the last reset.
		/// </summary>
		public float changeEventTimerIntervalWindowWidth = 8.0f;
		public GameContextController gameContext;
		/// <summary>
		/// When true, CacheChangeEvents still builds the combined list but never writes it to disk.
		/// </summary>
		public bool disableCECache = false;
		/// <summary>
		/// Blocks only the timer path; explicit FlushChangeEvents calls still send.
		/// </summary>
		public bool cantSendOnTimer = false;

		/// <summary>
		/// UpdateOnAdd saves the offline user and the change events after every AddChangeEvent, and
		/// UpdateOnFlush saves them when FlushChangeEvents has something to send. NeverUpdate does
		/// neither, but pause/quit, DiscardChangeEvents and OnDestroy still write the change event
		/// cache.
		/// </summary>
		public enum OfflineCacheUpdateMode {
			UpdateOnAdd,
			UpdateOnFlush,
			NeverUpdate
		}

		public OfflineCacheUpdateMode offlineCacheUpdateMode;

        public List<IChangeEventPreCommitHook> preSubmitHooks;
        public List<IChangeEventPostCommitHook> postSubmitHooks;

		/// <summary>
		/// Events not yet sent; new events are appended here and numbered from its next version.
		/// </summary>
		public ChangeEventQueue ChangeEvents { get; private set; }
		/// <summary>
		/// Batch attached to the last blocking request and awaiting its result; while it is
		/// non-empty, ShouldFlushChangeEvents returns false, so at most one batch is in flight.
		/// </summary>
		public ChangeEventQueue PendingChangeEvents { get; private set; }
		string CachePath { get { return DeviceUtils.Instance.PersistentDataPath + "/" + "changeEvents.pb"; } }
		
		ProtobufCache<ChangeEventMessageList> _changeEventCache;

		bool _hasBeenInitialized = false;
		bool _hasLoggedIn = false;

		float _lastFlushChangeEventsTime = 0;
		
		/// <summary>
		/// Each event starts with an empty delegate so it can be raised without a null check.
		/// </summary>
		public static event StormAPI.APIRequestCallback OnSyncError = delegate {};
		public static event System.Action OnWillSendChangeEvents =  delegate {};
		public static event System.Action OnWillSendChangeEventsOnTimerInterval = delegate {};

		float LastFlushChangeEventsTime {
			get { return _lastFlushChangeEventsTime; }
			// Adds a random offset in [-width/2, width/2] to the stored time and clamps it at 0.
			// For example, Time.time 100 with width 8 stores a value between 96 and 104.
			set { _lastFlushChangeEventsTime = Mathf.Max(value + Random.Range((changeEventTimerIntervalWindowWidth / 2) * -1, changeEventTimerIntervalWindowWidth / 2), 0); }
		}
		
		GameContextObserver _observer = null;

		/// <summary>
		/// Setup happens only when gameContext is assigned; the observer's first ChangeEventVersion
		/// value is what initializes the queues.
		/// </summary>
		void Awake() {
			if (gameContext == null) {
				Debug.LogWarning("Game Context not attached to Change Event Controller", this);
				return;
			}
			
			_observer = new GameContextObserver();
			_observer.propertyName = "ChangeEventVersion";
			_observer.provider = gameContext;
			_observer.GameContextUpdated += HandleObserverGameContextUpdated;
			_observer.Subscribe();

			// Both queues start at version 1 as placeholders until a real version arrives from the
			// server or the cache.
			ChangeEvents = new ChangeEventQueue(1);
			PendingChangeEvents = new ChangeEventQueue(1);
			_changeEventCache = new ProtobufCache<ChangeEventMessageList>(CachePath);

			preSubmitHooks = new List<IChangeEventPreCommitHook>();
			postSubmitHooks = new List<IChangeEventPostCommitHook>();

			GameContextController.OnGameContextUpdatedFromServer += GameContextUpdatedFromServer;
			StormAPI.OnAPIRequestSuccess += HandleAPIRequestSuccess;
			StormAPI.OnAPIRequestError += HandleAPIRequestError;
			LoginController.OnLoginSuccess += HandleLoginRequestSuccess;

			ApplicationLifecycleUtils.RegisterForApplicationPause(HandleOnApplicationPause);
			ApplicationLifecycleUtils.RegisterForApplicationQuit(HandleOnApplicationQuit);
		}

		void Update() {
			if (!_hasBeenInitialized)
				return;
			
			// Update does nothing until a version has been set, so timer flushes cannot send
			// events numbered from the placeholder version.
			SendChangeEventOnTimerInterval();
		}

		protected override void OnDestroy() {
			GameContextController.OnGameContextUpdatedFromServer -= GameContextUpdatedFromServer;
			StormAPI.OnAPIRequestSuccess -= HandleAPIRequestSuccess;
			StormAPI.OnAPIRequestError -= HandleAPIRequestError;
			LoginController.OnLoginSuccess -= HandleLoginRequestSuccess;

			ApplicationLifecycleUtils.UnregisterForApplicationPause(HandleOnApplicationPause);
			ApplicationLifecycleUtils.UnregisterForApplicationQuit(HandleOnApplicationQuit);

			if (_observer != null) {
				_observer.GameContextUpdated -= HandleObserverGameContextUpdated;
				_observer.Dispose();
			}

			// Saves whatever is still queued before teardown; CacheChangeEvents returns
			// immediately if no version was ever set.
			CacheChangeEvents();
			
			base.OnDestroy();
		}

		void HandleOnApplicationPause(bool pause) {
			// Only going into the background flushes; resuming does nothing.
			if (pause) {
				FlushChangeEventsOnPauseOrQuit();
			}
		}

		void HandleOnApplicationQuit() {
			FlushChangeEventsOnPauseOrQuit();
		}
		
		/// <summary>
		/// Builds the queued form of an event and records it. The event is first wrapped by
		/// ChangeEventFactory and stamped with the current time if its time is 0. Pre-commit hooks
		/// may then replace it, seeing the version it is about to get. The queue assigns that
		/// version, for example v7 when the queue holds v5 and v6. The game context and post-commit
		/// hooks then receive the assigned version.
		/// </summary>
		public void AddChangeEvent(IChangeEvent changeEvent) {
			var preparedEvent = ChangeEventFactory.MakeChangeEventWrapper(changeEvent);
			if (preparedEvent.ChangeEventMessage.time == 0) {
				preparedEvent.ChangeEventMessage.time = TimeUtils.Now;
			}

			foreach (IChangeEventPreCommitHook hook in preSubmitHooks) {
                // Each hook receives the previous hook's result, so hook order matters.
                preparedEvent = hook.EditChangeEventBeforeSubmit(preparedEvent, this.ChangeEvents.NextChangeEventVersion);
            }

			this.ChangeEvents.AddChangeEvent(preparedEvent);
			
			// Always update the game context version as soon as a change event is added
			gameContext.UpdateChangeEventVersion(preparedEvent.ChangeEventMessage.version);

			foreach (IChangeEventPostCommitHook hook in postSubmitHooks) {
                hook.HandleActionsAfterSubmit(preparedEvent.ChangeEventMessage.version);
            }

			if (offlineCacheUpdateMode == OfflineCacheUpdateMode.UpdateOnAdd) {
				GameContextController.SaveUserToOfflineCache();
				CacheChangeEvents();
			}
		}
		
		/// <summary>
		/// Attaches the whole ChangeEvents queue to a blocking request, but only when nothing is
		/// already pending. The timer is reset first even when nothing is attached, so a request
		/// going out anyway postpones the next timer flush.
		/// </summary>
		public void PiggybackChangeEventsOntoRequestMessage<T>(T requestMessage) where T : IAPIRequest {

			LastFlushChangeEventsTime = Time.time;
	
			if (!ShouldFlushChangeEvents())
				return;
			
			if (!requestMessage.RequestMessage.IsBlockingCall)
				return;
			
			OnWillSendChangeEvents();
			// Move the current change events into a new pending queue
			PendingChangeEvents = new ChangeEventQueue(ChangeEvents);
			// Start a new change event queue
			this.ChangeEvents = new ChangeEventQueue(ChangeEvents.NextChangeEventVersion);

			requestMessage.RequestMessage.changeEvents = PendingChangeEvents.GetSelfDescribedMessageList();
			
			CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ChangeEventController#PiggybackChangeEvents {0}", requestMessage.RequestMessage.changeEvents.Length));
		}

		/// <summary>
		/// Writes pending and current events as one list. The merge queue starts at the pending
		/// base and renumbers consecutively, so pending v5-v6 plus current v7 is written as v5, v6,
		/// v7. Null entries and entries without a message are reported to the S8Log tracker with
		/// the stack trace.
		/// </summary>
		public void CacheChangeEvents() {
			if (!_hasBeenInitialized)
				return;
				
			var sumQueue = new ChangeEventQueue(PendingChangeEvents.BaseChangeEventVersion);
			sumQueue.AddEventsFromQueue(PendingChangeEvents);
			sumQueue.AddEventsFromQueue(this.ChangeEvents);
			
			IChangeEvent[] changeEvents = sumQueue.ToArray();
			var list = new ChangeEventMessageList(changeEvents);
			
			if (!disableCECache) {
				
				if(changeEvents == null){
					ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, string.Empty);
				}else{
					for(int i = 0; i < changeEvents.Length; i++){
						IChangeEvent changeEvent = changeEvents[i];
						if(changeEvent != null && changeEvent.ChangeEventMessage == null){
							ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, changeEvent.GetType().FullName);	
						}else if(changeEvent == null){
							ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, string.Empty);
						}
					}
				}
				
				CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ChangeEventController#CacheChangeEvents: {0}", list.changeEvents.Length));
				_changeEventCache.WriteToCache(list);
			}
		}
		
		/// <summary>
		/// Loads cached events into ChangeEvents with their saved versions and sets the game
		/// context version to the last one. The first event with a message fixes the queue version;
		/// ChangeEvents is replaced only when its next version differs, and PendingChangeEvents is
		/// always replaced. The cache file is deleted afterwards whether or not anything was
		/// loaded.
		/// </summary>
		public void RestoreCachedChangeEvents() {
			if (!_changeEventCache.CacheExists())
				return;
			
			var cachedList = _changeEventCache.ReadFromCache();
			if (cachedList != null) {
				var cachedArray = cachedList.GetChangeEventList();
				var firstEvent = System.Array.Find(cachedArray, e => e.ChangeEventMessage != null);
				if (firstEvent != null) {
					// Make sure the change event queues have the correct version before adding cached change events
					ResetQueuesWithChangeEventVersion(firstEvent.ChangeEventMessage.version);
					uint lastVersion = 0;
					foreach(var changeEvent in cachedArray) {

						if(changeEvent != null && changeEvent.ChangeEventMessage == null){
							ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, changeEvent.GetType().FullName);	
							continue;
						}else if(changeEvent == null){
							ChangeEventControllerS8LogTracker.SendChangeEventControllerS8LogTrackData(System.Environment.StackTrace, string.Empty);
							continue;
						}
						
						// Added without renumbering; null entries and entries without a
						// message are skipped above.
						ChangeEvents.AddChangeEventWithoutVersionChange(changeEvent);
						lastVersion = changeEvent.ChangeEventMessage.version;
					}
					CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ChangeEventController#RestoreCachedChangeEvents loaded {0} events with last version: {1}", cachedArray.Length, lastVersion));
					// The game context gets the version of the last kept event, or 0 if every
					// entry was skipped.
					gameContext.UpdateChangeEventVersion(lastVersion, true);
				}
			}
			ClearChangeEventCache();
		}
		
		public void ClearChangeEventCache() {
			if (_changeEventCache.CacheExists()) {
				CrashReporterController.Instance.LeaveBreadcrumb("ChangeEventController#ClearChangeEventCache");
				_changeEventCache.DeleteCache();
			}
		}

		/// <summary>
		/// Returns the controller to its pre-version state so the next observed ChangeEventVersion
		/// initializes the queues again.
		/// </summary>
		public void ResetChangeEventController() {
			ClearChangeEventCache();
			ChangeEvents = new ChangeEventQueue(1);
			PendingChangeEvents = new ChangeEventQueue(1);
			_hasBeenInitialized = false;
		}

		// MARK - Callback for API requests
		// We rely on both login and get to help us synchronize change events down
		public void HandleAPIRequestSuccess(IAPIRequest request, ResponseMessage response) {
			// Any successful request counts as acknowledging the pending batch.
			ResetPendingChangeEvents();
			
		}

		public void HandleAPIRequestError(IAPIRequest request, ResponseMessage response) {
			// Only an UnknownFieldsError on a blocking call is treated as a version mismatch;
			// every other error re-queues the pending batch.
			var isSyncError = response.ErrorMessage.errorType == ErrorMessage.ErrorType.UnknownFieldsError && request.RequestMessage.IsBlockingCall;
			CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ChangeEventController#HandleAPIRequestError. isSyncError? {0}", isSyncError));
			if (isSyncError) {
				// If this is the first error we're getting reset the change event version
				// Need to do this BEFORE calling the Sync confused dialog
				// which may flush cached change events or make additional API requests
				var serverContext = ProtobufMessage.Deserialize<GameContextMessage>(response.gameContext);
				// Renumbers from the server's version plus one. ChangeEvents is rebuilt, dropping
				// its unsent events, whenever its next version differs.
				ResetQueuesWithServerChangeEventVersion(serverContext.ChangeEventVersion);
				
				Debug.LogWarning("TODO: Sync Error Dialog");
				OnSyncError(request, response);
			}
			else {
				RequeuePendingEventsBeforeLastRequest();
			}
		}
		
		// Used for sdv updates and fb/gc login
		public void HandleLoginRequestSuccess(IAPIRequest request, ResponseMessage response) {
			// FlushChangeEvents sends nothing before this flag is set.
			_hasLoggedIn = true;
			
			// Start the timer after login.
			LastFlushChangeEventsTime = Time.time;
		}

		/// <summary>
		/// Puts the failed batch back in front of newer events. For example, pending v5-v6 and
		/// current v7-v8 become a current queue with base 5 holding v5 to v8. Pending is then
		/// emptied and the game context version becomes 4.
		/// </summary>
		void RequeuePendingEventsBeforeLastRequest() {
			var afterQueue = new ChangeEventQueue(ChangeEvents);
			ChangeEvents = new ChangeEventQueue(PendingChangeEvents);
			ChangeEvents.AddEventsFromQueue(afterQueue);
			ResetPendingChangeEvents();
		}

		void ResetPendingChangeEvents() {
			CrashReporterController.Instance.LeaveBreadcrumb("ChangeEventController#ResetPendingChangeEvents");
			PendingChangeEvents = new ChangeEventQueue(ChangeEvents.BaseChangeEventVersion);
			// The game context version is set to one below the base of ChangeEvents. After a batch
			// v5-v7 is sent the base is 8, so the version becomes 7.
			gameContext.UpdateChangeEventVersion(ChangeEvents.BaseChangeEventVersion - 1, true);
		}

		void HandleObserverGameContextUpdated(string propertyName, object value) {
			
			// Only the first observed value is applied; later server versions go through
			// GameContextUpdatedFromServer.
			if (_hasBeenInitialized) 
				return;

			var version = (uint)value;
			ResetQueuesWithServerChangeEventVersion(version);
			_hasBeenInitialized = true;
		}
		
		void GameContextUpdatedFromServer(System.Collections.Generic.Dictionary<string, object> gameContextData) {
			if (gameContextData.ContainsKey(_observer.propertyName)) {
				// Uses the observer's property name so both paths read the same ChangeEventVersion
				// key.
				CheckForServerVersionMismatch((uint)gameContextData[_observer.propertyName]);
			}
		}
		
		void ResetQueuesWithChangeEventVersion(uint changeEventVersion) {
			PendingChangeEvents = new ChangeEventQueue(changeEventVersion);
			if (ChangeEvents.NextChangeEventVersion != changeEventVersion)
				ChangeEvents = new ChangeEventQueue(changeEventVersion);
			_hasBeenInitialized = true;
		}
		
		void ResetQueuesWithServerChangeEventVersion(uint serverChangeEventVersion) {
			// A server version of 0 leaves the queues as they are; otherwise numbering continues
			// from server + 1.
			if (serverChangeEventVersion <= 0)
				return;
			ResetQueuesWithChangeEventVersion(serverChangeEventVersion + 1);
		}
		
		void CheckForServerVersionMismatch(uint serverChangeEventVersion) {
			var incomingVersion = serverChangeEventVersion + 1;
			// Drops events the server already has. For example, server version 6 removes
			// everything below v7 from the front of the queue.
			ChangeEvents.DiscardChangeEventsBeforeVersion(incomingVersion);
		}

		void SendChangeEventOnTimerInterval() {
			if(cantSendOnTimer){
				return;
			}

			if (Time.time - LastFlushChangeEventsTime > changeEventTimerInterval) {
				LastFlushChangeEventsTime = Time.time;
	
				// The will-send event fires only when a flush will actually send;
				// FlushChangeEvents checks the same condition again.
				if(ShouldFlushChangeEvents()){
					OnWillSendChangeEventsOnTimerInterval();
				}
				
				// The timer resets before the attempt, so each interval gets a single try even
				// when nothing is sent.
				FlushChangeEvents();
			}
		}
		
		bool ShouldFlushChangeEvents() {
			return !ChangeEvents.IsEmpty && PendingChangeEvents.IsEmpty;
		}

		public void FlushChangeEvents(bool updateTimeSkew = true) {
			FlushChangeEvents(false, updateTimeSkew);
		}

		/// <summary>
		/// Steps run in this order: check there is something to send, reset the timer, save under
		/// UpdateOnFlush, require login, then request ApplyChangesMessage. Before login, events can
		/// still be cached but are not sent.
		/// </summary>
		public void FlushChangeEvents(bool synchronousFlush, bool updateTimeSkew = true) {
			if (!ShouldFlushChangeEvents())
				return;

			LastFlushChangeEventsTime = Time.time;
			
			if (offlineCacheUpdateMode == OfflineCacheUpdateMode.UpdateOnFlush) {
				GameContextController.SaveUserToOfflineCache();
				CacheChangeEvents();
			}
			
			if (!_hasLoggedIn)
				return;

			Singleton<StormAPI>.Instance.PerformRequest<ApplyChangesMessage>(synchronousFlush, updateTimeSkew);
		}

		public void DiscardChangeEvents() {
			CrashReporterController.Instance.LeaveBreadcrumb("ChangeEventController#DiscardChangeEvents");
			// Unsent events are dropped, but numbering continues from the same next version; the
			// pending batch is kept.
			ChangeEvents = new ChangeEventQueue(ChangeEvents.NextChangeEventVersion);
			GameContextController.SaveUserToOfflineCache();
			CacheChangeEvents();
		}

		void FlushChangeEventsOnPauseOrQuit() {
			CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ChangeEventController#FlushChangeEventsOnPauseOrQuit: {0}", offlineCacheUpdateMode));
			// Cache change events, they can be flushed later on when the game starts back up
			if (offlineCacheUpdateMode == OfflineCacheUpdateMode.UpdateOnAdd || !ShouldFlushChangeEvents()) {
				GameContextController.SaveUserToOfflineCache();
				CacheChangeEvents();
			}
			// Sends without updating the time skew.
			FlushChangeEvents(false, false);
		}

		// This is a debug method used to spam change events onto the device for debugging small API issues
		public void DebugAddChangeEvents() {
			// Fixed sample values for a device-stats event, queued after a tap on cell 1.
			var deviceStats = new DevicePerformanceStatsChangeEventMessage();
			deviceStats.averageFrameRate = 24;
			deviceStats.frameRateDeviation = 0;
			deviceStats.numberOfSamples = 5;
			deviceStats.zoomLevel = 50;
			var tapEvent = new TapOnCellChangeEventMessage(1);
			AddChangeEvent(tapEvent);
			AddChangeEvent(deviceStats);
		}
		
		// This is a debug method used to submit change events onto the device for debugging small API issues
		public void DebugSubmitChangeEvents() {
			// Unlike FlushChangeEvents, this ignores the pending batch, login and the timer.
			if (ChangeEvents.IsEmpty) {
				return;
			}

			Singleton<StormAPI>.Instance.PerformRequest<ApplyChangesMessage>();
		}
		
		public void DebugForceSyncError() {
			// Queues a skip-quest event whose three arguments are all -1 and submits it at once.
			var message = new SkipQuestTaskChangeEventMessage(-1, -1, -1);
			AddChangeEvent(message);
			DebugSubmitChangeEvents();
		}

		public void DebugForceSDVUpdate() {
			Singleton<StormAPI>.Instance.PerformRequest<DebugForceSDVUpdateMessage>();
		}

		
	}
}
