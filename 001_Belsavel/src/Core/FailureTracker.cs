/*
 * Turns prefab and sprite load failures into tracker change events and queues them on the shared
 * change-event controller. Start creates the per-prefab failure counts and subscribes both
 * handlers to the static load-failed events, and OnDestroy unsubscribes them. Prefab failures are
 * counted per name and in total. One event is sent when either count passes its configured
 * threshold, unless the shared constants ask for every prefab failure to be sent. Sprite failures
 * are sent every time. Both paths first check ShouldTrackFailures, which needs the
 * shared-constants flag and, if a delegate is configured, the delegate's consent.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
  public class FailureTracker : MonoBehaviour
  {
    private const string kPrefabLoaderFailEventKey = "prefabLoaderFailure";
    private const string kSpriteBehaviorFailureEventKey = "spriteBehaviorFailure";
    
    // Ensures that the prefab fail event is only tracked once per session.
    private static bool _prefabLoaderFailIsUntracked = true;
    
    // If there is a huge spike in failure, ignore the dictionary and track it, otherwise
    // do dictionary checks so the same error types are not tracked.
    private static int _numPrefabLoaderErrors = 0;
    private static Dictionary<string, int> _failedPrefabsDictionary;
    
    /// <summary>
    /// Client provided a delegate to setup tracking.
    /// </summary>
    private IFailureTrackerDelegate _delegate;

    /// <summary>
    /// Setting a different delegate calls Cleanup on the old one first. Setting the first delegate,
    /// or the same one again, skips Cleanup. Passing null clears the delegate.
    /// </summary>
    public void Configure (IFailureTrackerDelegate failureTrackerDelegate)
    {
      if(_delegate != null && _delegate != failureTrackerDelegate)
      {
        _delegate.Cleanup();
      }
      
      _delegate = failureTrackerDelegate;
    }

    public void Start ()
    {
      // The dictionary is static but is recreated here, so a later Start throws away counts
      // gathered so far. Start must run before any prefab failure arrives, because
      // TryTrackPrefabLoaderFail reads this dictionary.
      _failedPrefabsDictionary = new Dictionary<string, int> ();
      PrefabLoader.LoadFailed += TryTrackPrefabLoaderFail;
      SpriteBehaviourExtensions.LoadFailed += TrackSpriteBehaviorFailure;
    }
    
    public void OnDestroy()
    {
      PrefabLoader.LoadFailed -= TryTrackPrefabLoaderFail;
      SpriteBehaviourExtensions.LoadFailed -= TrackSpriteBehaviorFailure;
    }

    public void TryTrackPrefabLoaderFail (object sender, PrefabLoaderFailureEventArgs eventArgs)
    {
      if (_failedPrefabsDictionary.ContainsKey (eventArgs.prefabName)) {
        _failedPrefabsDictionary [eventArgs.prefabName]++;
      } else {
        _failedPrefabsDictionary.Add (eventArgs.prefabName, 1);
      }
      _numPrefabLoaderErrors++;
      
      // Both thresholds are passed only when strictly exceeded. For example, with a distinct
      // threshold of 3, the fourth different prefab name trips it.
      bool tooManyDifferentTypesOfFail = _failedPrefabsDictionary.Count > GameContextModel<ISharedConstants,SharedConstants>.Instance.DistinctPrefabLoadFailureTrackingThreshold;
      bool tooManyFails = _numPrefabLoaderErrors > GameContextModel<ISharedConstants,SharedConstants>.Instance.TotalPrefabLoadFailureTrackingThreshold;
      
      // After one event is queued, the one-shot flag blocks further threshold-based sends for the
      // rest of the process. The always-track constant skips both the flag and the thresholds.
      if ((_prefabLoaderFailIsUntracked && (tooManyFails || tooManyDifferentTypesOfFail )) || 
          GameContextModel<ISharedConstants, SharedConstants>.Instance.ShouldAlwaysTrackPrefabLoaderFailure) {
          
        if (ShouldTrackFailures()) {
          // The flag is cleared only when an event is actually queued, so failures held back by
          // ShouldTrackFailures leave the one-shot send available.
          _prefabLoaderFailIsUntracked = false;
          var changeEventMessage = new ChangeEvents.TrackerChangeEventMessage();
          changeEventMessage.key = kPrefabLoaderFailEventKey;
          changeEventMessage.value = eventArgs.prefabName;
          Singleton<ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(changeEventMessage);
        }
      }
    }
    
    public void TrackSpriteBehaviorFailure (string spriteNameOrUrl)
    {
      if (ShouldTrackFailures()) {
        var changeEventMessage = new ChangeEvents.TrackerChangeEventMessage();
        changeEventMessage.key = kSpriteBehaviorFailureEventKey;
        changeEventMessage.value = spriteNameOrUrl;
        Singleton<ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(changeEventMessage);
      }
    }
    
    private bool ShouldTrackFailures ()
    {
      if (!GameContextModel<ISharedConstants,SharedConstants>.Instance.ShouldTrackFailures) {
        return false;
      }
        
      // With no delegate configured, the shared constant alone decides.
      return this._delegate == null || this._delegate.ShouldTrackFailures();
    }
  }
}
