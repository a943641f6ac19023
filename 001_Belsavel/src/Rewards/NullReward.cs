namespace Belsavel.Rewards
{
	/// <summary>
	/// No reward: applying it does nothing, it counts zero and shows nothing. Add gives it back,
	/// which callers read as "these rewards do not merge".
	/// </summary>
	public class NullReward : IReward
	{
		public static readonly NullReward Instance = new NullReward();

		private NullReward()
		{
		}

		public string InteractiveSoundName { get; set; }
		public string DisplaySpriteNameLarge { get; set; }

		public void Apply()
		{
		}

		public int Count()
		{
			return 0;
		}

		public IReward Add(IReward otherReward)
		{
			return Instance;
		}

		public string DisplaySpriteName()
		{
			return string.Empty;
		}

		public string DisplayInteractiveSpriteName()
		{
			return string.Empty;
		}

		public string DisplayText()
		{
			return string.Empty;
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public string DisplayValueKey()
		{
			return string.Empty;
		}
	}
}
