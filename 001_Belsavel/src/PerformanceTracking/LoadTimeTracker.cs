/*
 * Extends TimeTracker to record how long startup steps take, queuing one message per finished
 * timer and sending the queue to the S8 logger on flush. A timer finishes either through the base
 * class, which calls OnTimerComplete, or through EndTimerWithOverrideData. The second path also
 * attaches a step and component label and raises GameLoadingStepCompleted. While tracking is
 * enabled, application pause and resume stop and restart every timer. FlushData logs every queued
 * message, returns a copy and empties the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.PerformanceTracking.ChangeEvents;
using Belsavel.S8Log;

namespace Belsavel.PerformanceTracking
{
  public class LoadTimeTracker : TimeTracker
  {
    public enum LoadTimeComponents
    {    
      InitializeManagersBeforeLogin,
      InitializeManagers,
      CacheLoader,
      ChangeEventControllerSetup,
      HandleLoginSuccess,
      CallLoginAndFinishSharedInit,
      PrefabPreload,
      FeaturePreload,
      FeaturesFinishedLoading,
      NotifyObserversOnLevelLoad
    }

    public struct LoadTimeOverrideData
    {
      public string LoadStepIdentifier;
      public string LoadComponentIdentifier;
      public long ElapsedTime;
    }

    public delegate void GameLoadingStepCompletedCallback(LoadTimeOverrideData trackData);
    public static event GameLoadingStepCompletedCallback GameLoadingStepCompleted;

    [SerializeField][ReadOnly]
    private List<LoadTimeEventMessage> _queuedServerData = new List<LoadTimeEventMessage>();

    private bool _printLoadTimeDataToConsole = false;

    public bool EndTimerWithOverrideData (LoadTimeComponents loadComponentIdentifier, string loadStepIdentifier)
    {
      // The enum name becomes the timer key, so the timer must have been started under exactly
      // that name for CanEndTimer to pass.
      var componentIdentiferKey = loadComponentIdentifier.ToString();
      if (!CanEndTimer(componentIdentiferKey)) {
        return false;
      }

      var overrideData = new LoadTimeOverrideData();
      overrideData.LoadStepIdentifier = loadStepIdentifier;
      overrideData.LoadComponentIdentifier = componentIdentiferKey;
      // This value is read before Stop, while the queued message uses ElapsedMilliseconds after
      // Stop, so the two can differ slightly.
      overrideData.ElapsedTime = ElapsedTimeForKey(componentIdentiferKey);

      _timers[componentIdentiferKey].Stop();
      OnTimerCompleteOverrideData(componentIdentiferKey, _timers[componentIdentiferKey].ElapsedMilliseconds, false, overrideData);

      // The event is static, so its handlers receive completed steps from every instance.
      if(GameLoadingStepCompleted != null)
      {
        GameLoadingStepCompleted(overrideData);
      }
          
      return true;
    }

    public void HandleOnApplicationPause (bool pause)
    {
      // Iterate through both Key and Value
      foreach (KeyValuePair<string, S8Stopwatch> pair in _timers) {
        // Value is the stop watch
        S8Stopwatch sw = pair.Value;
        if (pause) {
          sw.Stop();
        } else {
          sw.Start();
        }
      }
    }

    public override void EnableTimeTracking (bool enabled)
    {
      base.EnableTimeTracking(enabled);
        
      if(!enabled)
      {
        // Disabling also discards queued messages that have not been flushed.
        ApplicationLifecycleUtils.UnregisterForApplicationPause(this.HandleOnApplicationPause);
        _queuedServerData.Clear();
      } else {
        ApplicationLifecycleUtils.RegisterForApplicationPause(this.HandleOnApplicationPause);
      }
    }

    public bool HasData ()
    {
      return _queuedServerData.Count > 0;
    }

    public void AddLoadTimeData (string key, long timePassedMilliSec, bool timedOut = false, LoadTimeOverrideData endTrackingOverrideData = new LoadTimeOverrideData())
    {
      var isFirstLaunch = false;
      // Only the first message written after install gets isFirstLaunch true. The preference is
      // set immediately, so later steps of that same launch report false.
      if (PlayerPrefsX.GetBool("HasLaunchedBefore") != true) {
        PlayerPrefsX.SetBool("HasLaunchedBefore", true);
        isFirstLaunch = true;
      }
        
      var loadStepSpecified = !string.IsNullOrEmpty(endTrackingOverrideData.LoadStepIdentifier);
      var loadComponentSpecified = !string.IsNullOrEmpty(endTrackingOverrideData.LoadComponentIdentifier);
      // For example, ending InitializeManagers with step label S queues key S and subcategory
      // "InitializeManagers". A plain base completion uses the timer key and an empty subcategory.
      var keyToMessage = loadStepSpecified ? endTrackingOverrideData.LoadStepIdentifier : key;
      var subcategory = loadComponentSpecified ? endTrackingOverrideData.LoadComponentIdentifier : string.Empty;

      var eventMessage = new LoadTimeEventMessage(keyToMessage, timePassedMilliSec, timedOut, isFirstLaunch, subcategory);
      _queuedServerData.Add(eventMessage);
      // The finished timer is replaced under the same key by a new stopwatch built from the
      // elapsed milliseconds.
      _timers[key] = new S8Stopwatch(timePassedMilliSec);
    }

    void TrackLoadTimeWithS8Logger ()
    {
      if (HasData()) {
        foreach (var item in _queuedServerData) {
          TrackLoadTimeWithS8Logger(item.identifier, item.loadTimeMS, item.timedOut, item.isFirstLaunch, item.subcategory);
        }
      }
    }

    void TrackLoadTimeWithS8Logger (string key, long timePassedMilliSec, bool timedOut, bool isFirstLaunch, string subcategory)
    {
      // If the logger returns no track data for this category, the message is not logged here, but
      // FlushData still returns it.
      var trackData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<StartupTimeTrackData>("com.belsavel.prod.startup_time");
      if (trackData != null) {
        trackData.Key =  key;
        trackData.LoadStep = subcategory;
        trackData.StartupTimeMilliSec = timePassedMilliSec;
        trackData.TimedOut = timedOut;
        trackData.IsFirstLaunch = isFirstLaunch;
        trackData.Send();
      }
    }

    public LoadTimeEventMessage[] FlushData ()
    {
      // The array is sized before logging so it can hold every queued message for the copy below.
      var dataReadyForTransmit = new LoadTimeEventMessage[_queuedServerData.Count];

      TrackLoadTimeWithS8Logger();

      _queuedServerData.CopyTo(dataReadyForTransmit);
      _queuedServerData.Clear();

      return dataReadyForTransmit;
    }

    protected override void OnTimerComplete (string key, long timeElapsed, bool timedOut)
    {
      base.OnTimerComplete(key, timeElapsed, timedOut);
      AddLoadTimeData(key, timeElapsed, timedOut);
    }

    private void OnTimerCompleteOverrideData(string key, long timeElapsed, bool timedOut, LoadTimeOverrideData endTrackingOverrideData)
    {
      // This calls the base method directly rather than the override, so AddLoadTimeData runs
      // once, with the override data, and not a second time without it.
      base.OnTimerComplete(key, timeElapsed, timedOut);
      AddLoadTimeData(key, timeElapsed, timedOut, endTrackingOverrideData);
    }
  }
}
