namespace Belsavel.Social
{
	/// <summary>
	/// Holds the request manager the game uses; the game-context loader sets it.
	/// </summary>
	public static class AppRequestManagerFactory
	{
		private static IAppRequestManager _manager;

		public static IAppRequestManager GetManager()
		{
			return _manager;
		}

		public static void SetManager(IAppRequestManager manager)
		{
			_manager = manager;
		}
	}
}
