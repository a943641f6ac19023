namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// How much animation the device can afford. Each value is the tier's frame-rate threshold at a
	/// 60 fps target; PerformanceFuzzyHandler scales it to the real target and walks the tiers in
	/// ascending order of value.
	/// </summary>
	public enum PerformanceTier
	{
		DEGENERATE = 15,
		MEDIUM = 30,
		ULTRA = 50,
	}
}
