/*
 * Pauses or hides an Animator when the shared performance handler reports the DEGENERATE tier, and
 * restores it on MEDIUM. Awake picks an optimization handler from the serialized mode and
 * registers with the handler returned by PerformanceHandlerFactory. That handler notifies
 * listeners per tier in priority order. OnDestroy unregisters. PAUSE disables only the Animator
 * component, while HIDE deactivates the Animator's whole GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.PerformanceTracking;

namespace Belsavel.PerformanceTracking
{
[RequireComponent(typeof(Animator))]
public class AnimationPerformanceListener : MonoBehaviour, IPerformanceListener
{
  public enum OptimizationMode
  {
    NONE, PAUSE, HIDE
  }

  [SerializeField] private OptimizationMode _optimizationMode;
  [SerializeField] private Animator _animator;
  /// <summary>
  /// The handler orders listeners within a tier by this value in ascending order, so lower values
  /// are notified earlier.
  /// </summary>
  [SerializeField] private int _trackingPriority = 1;

  private IAnimationOptimizationHandler _optimizationHandler;

  private PerformanceFuzzyHandler _performanceHandler;
  /// <summary>
  /// Only these two tiers are registered, so the handler notifies this listener only when it
  /// settles on one of them.
  /// </summary>
  private static PerformanceTier[] _trackingTiers = {
    PerformanceTier.DEGENERATE,
    PerformanceTier.MEDIUM
  };

  void Awake ()
  {
    if (_animator == null) {
      _animator = gameObject.GetRequiredComponent<Animator>();
    }

    // NONE leaves _optimizationHandler null. The listener is still registered, but tier changes
    // have no effect.
    switch (_optimizationMode) {
      case OptimizationMode.PAUSE:
        _optimizationHandler = new PauseHandler (_animator);
        break;
      case OptimizationMode.HIDE:
        _optimizationHandler = new HideHandler (_animator);
        break;
    }

    _performanceHandler = PerformanceHandlerFactory.GetInstance ();
    _performanceHandler.AddListener (this);
  }

  void OnDestroy ()
  {
    if (_performanceHandler != null) {
      _performanceHandler.RemoveListener (this);
    }
  }

  #region IPerformanceListener implementation
  public void UpdateOnTierChange (PerformanceTier lastTier, PerformanceTier newTier)
  {
    if (_optimizationHandler != null) {
      // Restrict the possible states to either not optmize too much or optimize.
      if (newTier == PerformanceTier.DEGENERATE) {
        _optimizationHandler.Optimize();
      } else if (newTier == PerformanceTier.MEDIUM) {
        _optimizationHandler.Resume ();
      }
    }
  }

  #endregion

  #region PerformanceListener implementation
  public int TrackingPriority ()
  {
    return _trackingPriority;
  }

  public IEnumerable<PerformanceTier> GetTiers ()
  {
    return _trackingTiers;
  }
  #endregion

  private interface IAnimationOptimizationHandler
  {
    void Optimize ();
    void Resume ();
  }

  private class PauseHandler : IAnimationOptimizationHandler
  {
    private Animator _animator;
    public PauseHandler (Animator animator)
    {
      _animator = animator;
    }

    #region IAnimationOptimizationHandler implementation
    public void Optimize ()
    {
      if (_animator != null) {
        _animator.enabled = false;
      }
    }

    public void Resume ()
    {
      if (_animator != null) {
        _animator.enabled = true;
      }
    }
    #endregion
  }

  private class HideHandler : IAnimationOptimizationHandler
  {
    private Animator _animator;
    public HideHandler (Animator animator)
    {
      _animator = animator;
    }
    #region IAnimationOptimizationHandler implementation

    public void Optimize ()
    {
      if (_animator != null) {
        // Resume can still reactivate the object later because this handler keeps its own
        // reference to the animator.
        _animator.gameObject.SetActive (false);
      }
    }

    public void Resume ()
    {
      if (_animator != null) {
        _animator.gameObject.SetActive (true);
      }
    }
    #endregion
  }
}
}
