namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// One item of a bundle pack as its cells show it.
	/// </summary>
	public interface IBundlePackItem
	{
		string PrefabName { get; }
		string RewardPrefabName { get; }
		string ImagePrefabName { get; }
		string FallbackSprite { get; }
		string QuantityLabelText { get; }
		string NameLabelText { get; }
	}
}
