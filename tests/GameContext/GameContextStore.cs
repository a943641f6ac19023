using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Tests
{
	/// <summary>
	/// A game-context store for tests that feed models without a server: it keeps the setters the
	/// models register under each key, and Send hands a key's data to them.
	/// </summary>
	class GameContextStore : IGameContextController
	{
		readonly Dictionary<string, List<Action<object>>> _setters = new Dictionary<string, List<Action<object>>>();

		public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional)
		{
			if (!_setters.ContainsKey(key))
				_setters[key] = new List<Action<object>>();
			_setters[key].Add(setData);
		}

		public void UnregisterModel(string key, Action<object> setData)
		{
			List<Action<object>> setters;
			if (_setters.TryGetValue(key, out setters))
				setters.Remove(setData);
		}

		public void Send(string key, object data)
		{
			foreach (Action<object> set in _setters[key].ToArray())
				set(data);
		}
	}
}
