namespace Belsavel.Core
{
	/// <summary>
	/// Device tier for quality-tiered assets. The type model uses LOW to EXPERIMENTAL; the k names
	/// are the same tiers under the names the asset code uses.
	/// </summary>
	public enum AssetQuality
	{
		LOW,
		MEDIUM,
		HIGH,
		EXPERIMENTAL,
		kLow = LOW,
		kMedium = MEDIUM,
		kHigh = HIGH
	}
}
