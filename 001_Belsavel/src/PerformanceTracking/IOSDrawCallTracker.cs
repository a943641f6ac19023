/*
 * Reads draw-call and batch counts from a native function into a sequential struct and hands them
 * out in an FPS sample message. Awake takes the sampling interval from the shared constants and
 * publishes this component through the static Instance property. Game-context updates refresh the
 * interval. A sample counter lets FlushData return null when nothing has been read, and flushing
 * copies the latest counts and then resets them.
 */
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;

using Belsavel.PerformanceTracking.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;

namespace Belsavel.PerformanceTracking
{
  public class IOSDrawCallTracker : MonoBehaviour
  {
    public float timeBetweenSamples;
    
    private IOSDrawCallTracker.FrameStats _internalStats;
    private int _samplesTaken;
    
    /// <summary>
    /// "__Internal" resolves the function from the app binary itself, which is how iOS links native
    /// plugins. The native side fills the struct passed by reference.
    /// </summary>
    [DllImport("__Internal", EntryPoint="SendDrawCallsToUnity")]
    private static extern float SendDrawCallsToUnity ([MarshalAs(UnmanagedType.Struct)] ref FrameStats stat);
    
    /// <summary>
    /// The context-update handler is attached on construction and removed in OnDestroy.
    /// </summary>
    public IOSDrawCallTracker()
    {
      GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
    }
    
    public static IOSDrawCallTracker Instance { get; set; }

    public bool IsDrawCallTrackingEnabled { get; private set; }
    
    public float GetDrawCallCount
    {
      get { return _internalStats.drawCallCount; }
    }
    
    public float GetBatchCount
    {
      get { return _internalStats.batchCount; }
    }

    public void Awake()
    {
      this.timeBetweenSamples = GameContextModel<ISharedConstants,SharedConstants>.Instance.DrawCallTrackingInterval;
      
      _samplesTaken = 0;
      IOSDrawCallTracker.Instance = this;
    }

    private IEnumerator TakeSamples ()
    {
      // The interval is read once per loop, so later context updates affect only a new loop.
      var wait = new WaitForSeconds(timeBetweenSamples);

      yield return wait;
      while (IsDrawCallTrackingEnabled) {
        TakeSample();
        yield return wait;
      }
    }
    
    private void OnDestroy()
    {
      GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
    }
    
    private void HandleGameContextUpdated (System.Collections.Generic.Dictionary<string, object> updatedKeys)
    {
      this.timeBetweenSamples = GameContextModel<ISharedConstants,SharedConstants>.Instance.DrawCallTrackingInterval;
    }

    private void TakeSample ()
    {
      SendDrawCallsToUnity(ref _internalStats);
      _samplesTaken++;
    }

    public bool HasData ()
    {
      return _samplesTaken > 0;
    }

    public void SetEnableDrawCallTracking (bool enabled)
    {
      if (IsDrawCallTrackingEnabled != enabled) {
        if (enabled) {
          StartTracking();
        } else {
          StopTracking();
        }
      }
    }

    public void ResetTracking ()
    {
      this._internalStats = new FrameStats();
      _samplesTaken = 0;
    }

    protected void StopTracking ()
    {
      IsDrawCallTrackingEnabled = false;
      ResetTracking();
      StopAllCoroutines();
    }

    protected void StartTracking ()
    {
    }
    
    /// <summary>
    /// Pack = 1 with two floats gives the 8-byte layout the native side writes into, with
    /// drawCallCount first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FrameStats
    {
      public float    drawCallCount;
      public float    batchCount;
    }

    /// <summary>
    /// Only the most recent native reading is reported, not an average over the samples taken.
    /// </summary>
    public FPSSampleMessage FlushData ()
    {
      if (_samplesTaken <= 0) {
        return null;
      }
      FPSSampleMessage fpsSample = new FPSSampleMessage();
      
      fpsSample.drawCallCount = _internalStats.drawCallCount;
      fpsSample.batchCount = _internalStats.batchCount;

      ResetTracking ();
      return fpsSample;
    }
  }
}
