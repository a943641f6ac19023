using System;
using System.Collections.Generic;

namespace Belsavel.QuestActions
{
	/// <summary>
	/// Performs the action a quest task names (its "Go" button), such as opening a store or a
	/// room. An action is written "name" or "name:argument"; the handler registered under the name
	/// gets the argument (empty when there is none). An unknown name does nothing.
	/// </summary>
	public class QuestActionManager
	{
		private static QuestActionManager _instance;

		private readonly Dictionary<string, Action<string>> _handlers = new Dictionary<string, Action<string>>();

		public static QuestActionManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new QuestActionManager();
				}
				return _instance;
			}
		}

		public void RegisterAction(string name, Action<string> handler)
		{
			_handlers[name] = handler;
		}

		public bool PerformAction(string action)
		{
			if (string.IsNullOrEmpty(action))
			{
				return false;
			}

			int separator = action.IndexOf(':');
			string name = separator < 0 ? action : action.Substring(0, separator);
			string argument = separator < 0 ? string.Empty : action.Substring(separator + 1);

			Action<string> handler;
			if (!_handlers.TryGetValue(name, out handler))
			{
				return false;
			}
			handler(argument);
			return true;
		}
	}
}
