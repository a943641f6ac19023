using System.Collections.Generic;
using UnityEngine.UI;

namespace Belsavel.UI
{
	public static class ToggleExtensions
	{
		private static readonly HashSet<Toggle> _setByCode = new HashSet<Toggle>();

		/// <summary>
		/// Turns the toggle on or off from code; its value-changed listeners still run, but for
		/// them WasTouched is false.
		/// </summary>
		public static void SetIsOn(this Toggle toggle, bool isOn)
		{
			_setByCode.Add(toggle);
			try
			{
				toggle.isOn = isOn;
			}
			finally
			{
				_setByCode.Remove(toggle);
			}
		}

		/// <summary>
		/// In a value-changed listener: whether the change came from the player rather than SetIsOn.
		/// </summary>
		public static bool WasTouched(this Toggle toggle)
		{
			return !_setByCode.Contains(toggle);
		}
	}
}
