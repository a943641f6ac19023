using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// The display values of the app by key. Registering under a key that is taken cleans up and
	/// replaces the old value.
	/// </summary>
	public static class DisplayValueRegistry
	{
		public const string kExpKey = "EXP_KEY";

		private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public static void RegisterIDisplayValue<T>(string key, IDisplayValue<T> displayValue)
		{
			IDisplayValue<T> old = GetIDisplayValue<T>(key);
			if (old != null && old != displayValue)
			{
				old.Cleanup();
			}
			_values[key] = displayValue;
		}

		/// <summary>
		/// Null when nothing of that value type is registered under the key.
		/// </summary>
		public static IDisplayValue<T> GetIDisplayValue<T>(string key)
		{
			object value;
			return _values.TryGetValue(key, out value) ? value as IDisplayValue<T> : null;
		}
	}
}
