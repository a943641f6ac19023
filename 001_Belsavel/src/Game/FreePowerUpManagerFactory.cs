namespace Belsavel.Game
{
	/// <summary>
	/// The free power-up manager the game context loader registered; until then (and after it is
	/// disposed) a manager of its own answers.
	/// </summary>
	public static class FreePowerUpManagerFactory
	{
		private static readonly FreePowerUpManager _defaultManager = new FreePowerUpManager();
		private static FreePowerUpManager _manager;

		public static void RegisterManager(FreePowerUpManager manager)
		{
			_manager = manager;
		}

		public static void UnregisterManager(FreePowerUpManager manager)
		{
			if (_manager == manager)
			{
				_manager = null;
			}
		}

		public static FreePowerUpManager GetManager()
		{
			return _manager ?? _defaultManager;
		}
	}
}
