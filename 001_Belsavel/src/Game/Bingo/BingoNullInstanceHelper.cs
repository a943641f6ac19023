namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// One shared instance of a null object class, made on first use.
	/// </summary>
	public static class BingoNullInstanceHelper<T> where T : new()
	{
		private static T _instance;
		private static bool _made;

		public static T Instance
		{
			get
			{
				if (!_made)
				{
					_instance = new T();
					_made = true;
				}
				return _instance;
			}
		}
	}
}
