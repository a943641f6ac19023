using System;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Watches one key of the game-context store and says when its value arrives or changes.
	/// </summary>
	public class GameContextObserver : IDisposable
	{
		public string propertyName;
		public GameContextController provider;

		public event Action<string, object> GameContextUpdated = delegate {};

		public void Subscribe()
		{
			provider.AddObserver(this);
		}

		public void Dispose()
		{
			if (provider != null)
				provider.RemoveObserver(this);
		}

		internal void Notify(object value)
		{
			GameContextUpdated(propertyName, value);
		}
	}
}
