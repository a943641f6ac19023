using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.PerformanceTracking;

namespace Belsavel.PerformanceTracking
{
public class PerformanceHandlerFactory
{
  /// <summary>
  /// One shared handler across the game; its subscription to the sample event lives as long as it
  /// does.
  /// </summary>
  private static PerformanceFuzzyHandler _performanceHandler;

  public PerformanceHandlerFactory ()
  {
  }

  /// Create a performance handler if there isn't one already. This is primary used
  /// for a singleton setup throughout the game, however there may be instances where
  /// it should be run on its own.
  public static PerformanceFuzzyHandler GetInstance ()
  {
    if (_performanceHandler == null) {
      int targetFrameRate = GameContextModel<ISharedConstants, SharedConstants>.Instance.TargetFrameRate;

      _performanceHandler = new PerformanceFuzzyHandler(targetFrameRate);
      FPSServerTracker.OnSampleTaken += _performanceHandler.UpdateOnTrackPerformance;
    }

    return _performanceHandler;
  }

  public static void SetHandler (PerformanceFuzzyHandler handler)
  {
    if (_performanceHandler != null) {
      // Unsubscribes the old handler so it no longer receives samples once replaced.
      FPSServerTracker.OnSampleTaken -= _performanceHandler.UpdateOnTrackPerformance;
    }
    _performanceHandler = handler;
    // A null handler here throws, since its method is bound to the event.
    FPSServerTracker.OnSampleTaken += _performanceHandler.UpdateOnTrackPerformance;
  }
}
}
