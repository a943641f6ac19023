using System;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
	/// <summary>
	/// The game-context store as its models see it: a model registers the key its data comes under
	/// (optional when the game context may lack it), and unregisters when disposed.
	/// </summary>
	public interface IGameContextController
	{
		void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional);

		void UnregisterModel(string key, Action<object> setData);
	}
}
