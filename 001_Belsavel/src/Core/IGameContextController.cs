using System;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
	/// <summary>
	/// The game-context store as its models see it: a model registers the key its data comes under.
	/// </summary>
	public interface IGameContextController
	{
		void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData);
	}
}
