using System.Collections.Generic;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Told when the performance tier changes to one of the tiers it tracks; listeners with a
	/// lower TrackingPriority are told first.
	/// </summary>
	public interface IPerformanceListener
	{
		void UpdateOnTierChange(PerformanceTier lastTier, PerformanceTier newTier);
		int TrackingPriority();
		IEnumerable<PerformanceTier> GetTiers();
	}
}
