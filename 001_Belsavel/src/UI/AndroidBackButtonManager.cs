using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The Android back button (Escape to the engine): only the handler added last is called, so
	/// whatever is on top (a state, a view) takes the press; removing it hands the button back to
	/// the one below.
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
					_handlers.Add(value);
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
