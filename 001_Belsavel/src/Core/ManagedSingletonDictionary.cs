/*
 * Registry keyed by type: Add stores or replaces one entry per type, and
 * DestroyAllManagedSingletons empties the registry and, for each entry, calls its forget action
 * and then Dispose.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// The live managed singletons, each with the action that forgets it.
	/// </summary>
	public static class ManagedSingletonDictionary
	{
		static readonly Dictionary<Type, KeyValuePair<IDisposable, Action>> _singletons = new Dictionary<Type, KeyValuePair<IDisposable, Action>>();

		internal static void Add(Type type, IDisposable singleton, Action forget)
		{
			// A second Add for the same type replaces the earlier entry.
			_singletons[type] = new KeyValuePair<IDisposable, Action>(singleton, forget);
		}

		public static void DestroyAllManagedSingletons()
		{
			// The snapshot and the Clear come first, so callbacks that Add new singletons do not
			// disturb the loop, and those new entries survive this call.
			var singletons = new List<KeyValuePair<IDisposable, Action>>(_singletons.Values);
			_singletons.Clear();
			foreach (var singleton in singletons)
			{
				singleton.Value();
				singleton.Key.Dispose();
			}
		}
	}
}
