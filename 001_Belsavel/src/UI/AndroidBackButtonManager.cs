using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The Android back button (Escape to the engine): only the handler on top is called, so the
	/// view shown last takes the press, and a state's handler (added on the state's entry) only when
	/// no view's is there, whatever the order they were added in; removing one hands the button back
	/// to the one below.
	/// </summary>
	public class AndroidBackButtonManager : Singleton<AndroidBackButtonManager>
	{
		private readonly List<Action> _handlers = new List<Action>();

		public event Action AndroidBackButtonPressedStack
		{
			add
			{
				if (value != null)
				{
					_handlers.Insert(value.Target is StateMachineBehaviour ? _handlers.FindLastIndex(h => h.Target is StateMachineBehaviour) + 1 : _handlers.Count, value);
				}
			}
			remove
			{
				int index = _handlers.LastIndexOf(value);
				if (index >= 0)
				{
					_handlers.RemoveAt(index);
				}
			}
		}

		private void Update()
		{
			if (Input.GetKeyDown("escape") && _handlers.Count > 0)
			{
				_handlers[_handlers.Count - 1]();
			}
		}
	}
}
