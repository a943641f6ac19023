/*
 * Samples the frame rate on a coroutine at a fixed interval and keeps a running min, max, mean and
 * variance sum for frame rate and frame time. SetEnableFPSTracking starts or stops the coroutine,
 * and stopping also clears all statistics. Each sample divides the frames rendered since the
 * previous sample by the seconds elapsed, then folds the result into the statistics. Subclasses
 * can extend TakeSample and ResetTracking.
 */
using System.Collections;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.PerformanceTracking
{
  public class FPSTracker : MonoBehaviour
  {
    public float timeBetweenSamples = 0.5f;

    protected int _frameLastSampleTaken;
    protected float _timeLastSampleTaken;
    protected int _samplesTaken;

    protected float _frameRateVarianceSum;
    protected float _frameRateAverage;
    /// <summary>
    /// These extremes let the first sample set both min and max. ResetTracking restores them to
    /// int.MaxValue and 0, which any positive first rate also replaces.
    /// </summary>
    protected float _frameRateMin = float.MaxValue;
    protected float _frameRateMax = -float.MaxValue;
    protected float _frameRate;

    protected float _frameTime;
    protected float _frameTimeMax;
    protected float _frameTimeAverage;
    protected float _frameTimeVarianceSum;

    public bool IsFPSTrackingEnabled { get; private set; }

    public float SamplesTaken
    {
      get { return _samplesTaken; }
    }

    /// <summary>
    /// This is the running sum of squared deviations, not the variance. Divide by SamplesTaken - 1
    /// to get the sample variance.
    /// </summary>
    public float FrameRateVarianceSum
    {
      get { return _frameRateVarianceSum; }
    }

    public float FrameRateMin
    {
      get { return _frameRateMin; }
    }

    public float FrameRateMax
    {
      get { return _frameRateMax; }
    }

    public float FrameRateAverage
    {
      get { return _frameRateAverage; }
    }

    public float CurrentFrameRate
    {
      get { return _frameRate; }
    }

    public void SetEnableFPSTracking (bool enabled)
    {
      if (IsFPSTrackingEnabled != enabled) {
        if (enabled) {
          StartTracking();
        } else {
          StopTracking();
        }
      }
    }

    public virtual void ResetTracking ()
    {
      _samplesTaken = 0;
      _frameRateVarianceSum = 0;
      _frameRateAverage = 0;
      _frameRate = 0;
      _frameRateMin = int.MaxValue;
      _frameRateMax = 0;
      _frameTime = 0;
      _frameTimeMax = 0;
      _frameTimeAverage = 0;
      _frameTimeVarianceSum = 0;
      UpdateSampleTakenMetaInfo();
    }

    protected void StopTracking ()
    {
      IsFPSTrackingEnabled = false;

      ResetTracking();

      StopAllCoroutines();
    }

    protected void StartTracking ()
    {
      // Restarting clears the statistics and stops any running coroutine first, so only one
      // sampling loop runs at a time.
      if (IsFPSTrackingEnabled) {
        StopTracking();
      }

      IsFPSTrackingEnabled = true;
      StartCoroutine(TakeSamples());
    }

    protected IEnumerator TakeSamples ()
    {
      // The interval is read once per loop, so a changed timeBetweenSamples takes effect only on
      // the next StartTracking.
      var wait = new WaitForSeconds(timeBetweenSamples);
      // Sets the reference point, so the first sample measures only the first interval.
      UpdateSampleTakenMetaInfo();

      yield return wait;
      while (IsFPSTrackingEnabled) {
        TakeSample();
        yield return wait;
      }
    }

    protected virtual void TakeSample ()
    {
      int frameSpan = Time.frameCount - _frameLastSampleTaken;
      float timeSpan = Time.time - _timeLastSampleTaken;
      // If game time has not advanced, the sample is skipped and the reference point stays where
      // it was.
      if (timeSpan > 0) {
        // For example, 30 frames over 0.5 s gives 60 fps.
        _frameRate = frameSpan / timeSpan;
        _samplesTaken++;

        UpdateFrameRateStats(_frameRate);
        UpdateSampleTakenMetaInfo();
      }
    }

    protected void UpdateSampleTakenMetaInfo ()
    {
      _timeLastSampleTaken = Time.time;
      _frameLastSampleTaken = Time.frameCount;
    }

    protected void UpdateFrameRateStats (float frameRate)
    {
      if (frameRate < _frameRateMin) {
        _frameRateMin = frameRate;
      }

      if (frameRate > _frameRateMax) {
        _frameRateMax = frameRate;
      }

      // Compute running variance. This is a numerically stable iterative
      // implementation of the standard two-pass variance calculation.
      // http://en.wikipedia.org/wiki/Algorithm_for_calculating_variance#Online_algorithm
      float oldFrameRateAverage = _frameRateAverage;
      // This is the Welford update. With samples 60 then 30, the mean goes 60 → 45 and the sum
      // goes 0 → (30-60)×(30-45) = 450.
      _frameRateAverage += (frameRate - _frameRateAverage) / _samplesTaken;
      _frameRateVarianceSum += (frameRate - oldFrameRateAverage) * (frameRate - _frameRateAverage);

      // Frame time is the deltaTime of the frame on which the sample runs, not an average over the
      // interval.
      float frameTime = Time.deltaTime;
      if (frameTime > _frameTimeMax) {
        _frameTimeMax = frameTime;
      }

      // The same local is reused to hold the old frame-time mean.
      oldFrameRateAverage = _frameTimeAverage;
      _frameTimeAverage += (frameTime - _frameTimeAverage) / _samplesTaken;
      _frameTimeVarianceSum += (frameTime - oldFrameRateAverage) * (frameTime - _frameTimeAverage);
    }
  }
}
