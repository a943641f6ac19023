namespace Belsavel.Rewards
{
	/// <summary>
	/// Something the player receives: it is applied once and describes itself for display.
	/// </summary>
	public interface IReward
	{
		string InteractiveSoundName { get; set; }
		string DisplaySpriteNameLarge { get; set; }

		void Apply();
		int Count();
		/// <summary>
		/// The two rewards merged into a new one, or null when they cannot merge.
		/// </summary>
		IReward Add(IReward otherReward);
		string DisplaySpriteName();
		string DisplayInteractiveSpriteName();
		string DisplayText();
		string DisplayPrefabName();
		string DisplayValueKey();
	}
}
