using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Runs registered actions every frame, for objects that are not MonoBehaviours.
	/// </summary>
	public static class UnityLifecycleHelper
	{
		private static readonly List<Action> _updateActions = new List<Action>();
		private static Runner _runner;

		public static void RegisterForUpdate(Action action)
		{
			if (action == null)
			{
				return;
			}

			if (_runner == null)
			{
				var host = new GameObject("UnityLifecycleHelper");
				UnityEngine.Object.DontDestroyOnLoad(host);
				_runner = host.AddComponent<Runner>();
			}
			_updateActions.Add(action);
		}

		public static void UnregisterForUpdate(Action action)
		{
			_updateActions.Remove(action);
		}

		private class Runner : MonoBehaviour
		{
			void Update()
			{
				// A copy, so an action may register or unregister while the list runs.
				foreach (Action action in _updateActions.ToArray())
				{
					action();
				}
			}

			void OnDestroy()
			{
				if (_runner == this)
				{
					_runner = null;
				}
			}
		}
	}
}
