using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Runs actions handed over from other threads on the main thread, in order, at its next update.
	/// </summary>
	public class ThreadEventProcessor : Singleton<ThreadEventProcessor>
	{
		private readonly Queue<Action> _actions = new Queue<Action>();

		public void AddAction(Action action)
		{
			lock (_actions)
			{
				_actions.Enqueue(action);
			}
		}

		void Update()
		{
			while (true)
			{
				Action action;
				lock (_actions)
				{
					if (_actions.Count == 0)
					{
						return;
					}
					action = _actions.Dequeue();
				}
				if (action != null)
				{
					action();
				}
			}
		}
	}
}
