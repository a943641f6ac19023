namespace Belsavel.Rewards
{
	/// <summary>
	/// Holds the app-wide reward factory; until one is set it is the base RewardFactory.
	/// </summary>
	public static class RewardFactoryManager
	{
		private static IRewardFactory _factory;

		public static IRewardFactory GetFactory()
		{
			if (_factory == null)
				_factory = new RewardFactory();
			return _factory;
		}

		public static void SetFactory(IRewardFactory factory)
		{
			_factory = factory;
		}
	}
}
