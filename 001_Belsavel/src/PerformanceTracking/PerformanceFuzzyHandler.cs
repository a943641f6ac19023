/*
 * Turns a stream of frame-rate samples into a performance tier and tells registered listeners
 * about tier changes one at a time. Each sample enters a five-sample rolling window. Once the
 * window is full, its mean is mapped to a tier using thresholds scaled from a 60 fps base to the
 * target frame rate. A tier change resets the notification cursor. Each later sample on which the
 * tier holds notifies the next listener registered for that tier, in ascending priority. Listeners
 * are filed under every tier their GetTiers returns.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
public class PerformanceFuzzyHandler
{
  private class TrackingPriorityComparer : IComparer<IPerformanceListener>
  {
    public int Compare (IPerformanceListener e1, IPerformanceListener e2)
    {
      // Equal priorities fall back to hash codes so that two different listeners are not treated
      // as one key. SortedList.Add would otherwise throw for the second one.
      int result = e1.TrackingPriority ().CompareTo (e2.TrackingPriority ());
      // Ensures no accidental removal of significant objects in the collection.
      return result == 0 ? e1.GetHashCode ().CompareTo (e2.GetHashCode ()) : result;
    }
  }

  private const int kSampleCount = 5;
  private const float kBaseFps = 60.0f;

  private int _targetFrameRate;

  private Dictionary<PerformanceTier,SortedList<IPerformanceListener, int>> _listeners;

  // Initialize as the best possible performance tier.
  private PerformanceTier _lastTier;
  private PerformanceTier _currentTier;

  private Queue<float> _fpsSamples = new Queue<float>();
  /// <summary>
  /// The cursor starts past the end of any list, so nothing is notified before the first tier
  /// change.
  /// </summary>
  private int _listenerIndex = int.MaxValue;
  /// <summary>
  /// Enum.GetValues returns values sorted by numeric value, and the scans in GetTier depend on that
  /// order.
  /// </summary>
  private PerformanceTier[] _tiers = (PerformanceTier[])Enum.GetValues (typeof(PerformanceTier));

  public PerformanceTier CurrentTier
  {
    get { return _currentTier; }
  }

  public PerformanceFuzzyHandler (int targetFrameRate)
  {
    _targetFrameRate = targetFrameRate;
    _listeners = new Dictionary<PerformanceTier, SortedList<IPerformanceListener, int> >();
    _lastTier = PerformanceTier.ULTRA;
    _currentTier = PerformanceTier.ULTRA;
  }

  public void AddListener (IPerformanceListener listener)
  {
    IComparer<IPerformanceListener> comparer = new TrackingPriorityComparer ();
    IEnumerable<PerformanceTier> tiers = listener.GetTiers ();
    foreach (PerformanceTier tier in tiers) {
      if (!_listeners.ContainsKey (tier)) {
        _listeners [tier] = new SortedList<IPerformanceListener, int>(comparer);
      }
      // Adding a listener already registered for a tier throws, because SortedList rejects
      // duplicate keys.
      _listeners [tier].Add (listener, 0);
    }
  }

  public void RemoveListener (IPerformanceListener listener)
  {
    IEnumerable<PerformanceTier> tiers = listener.GetTiers ();
    foreach (PerformanceTier tier in tiers) {
      // Each tier returned here must have been registered by AddListener, or the dictionary lookup
      // throws.
      _listeners [tier].Remove (listener);
    }
  }

  public void UpdateOnTrackPerformance (float frameRate)
  {
    UpdateRollingAverage(frameRate);
    if (_fpsSamples.Count >= kSampleCount)
    {
      float rollingFpsAverage = GetRollingAverage();
      PerformanceTier tier = GetTier(rollingFpsAverage);
      // Jump to a new tier immediately and start notifying all listeners.
      if (tier != _currentTier) {
        _lastTier = _currentTier;
        _currentTier = tier;
        // The sample that detects the change notifies nobody. The first listener hears about it on
        // the next sample, so N listeners need N further samples.
        _listenerIndex = 0;
      } else if (ShouldNotifyListener()) {
        _listeners[_currentTier].Keys[_listenerIndex].UpdateOnTierChange(_lastTier, _currentTier);
        ++_listenerIndex;
      }
    }
  }

  public float GetRollingAverage ()
  {
    if (_fpsSamples.Count == 0)
    {
      return 0.0f;
    }
    float average = 0.0f;
    foreach (var fpsSample in _fpsSamples)
    {
      average += fpsSample;
    }
    return average / _fpsSamples.Count;
  }

  private bool ShouldNotifyListener ()
  {
    return _listeners.ContainsKey (_currentTier) && _listenerIndex < _listeners[_currentTier].Count;
  }

  private PerformanceTier GetTier (float frameRate)
  {
    // A threshold is the tier's underlying value times target/60, truncated. For example, a value
    // of 45 with a target of 30 gives (int)(45 × 0.5) = 22.
    int currentThreshold = GetThreshold (_currentTier);  


    // Notify a higher tier or faster degrade when below threshold.
    if (frameRate > currentThreshold) {
      // Going up, the scan runs from the last enum value backwards and returns the first tier
      // whose threshold the rate exceeds.
      for (int tierIndex = _tiers.Length - 1; tierIndex >= 0; --tierIndex) {
        PerformanceTier tier = _tiers [tierIndex];
        int threshold = GetThreshold (tier);
        if (frameRate > threshold) {
          return tier;
        }
      }
      return PerformanceTier.DEGENERATE;
    } else if (frameRate < currentThreshold) {
      // Going down, the scan runs from the first enum value and returns the first tier whose
      // threshold is above the rate.
      foreach (PerformanceTier tier in _tiers) {
        int threshold = GetThreshold (tier);
        if (frameRate < threshold) {        
          return tier;
        }
      }
      return PerformanceTier.ULTRA;
    }
    // A rate exactly equal to the current tier's threshold keeps the current tier.
    return _currentTier;
  }

  private void UpdateRollingAverage (float frameRateSample)
  {
    _fpsSamples.Enqueue (frameRateSample);
    // Only the latest kSampleCount samples stay in the window, so the average lags behind sudden
    // changes.
    if (_fpsSamples.Count > kSampleCount)
    {
      _fpsSamples.Dequeue ();
    }
  }

  private int GetThreshold (PerformanceTier tier)
  {  
    return (int)((int)tier * (_targetFrameRate / kBaseFps));
  }
}
}
