/*
 * Each getter reads back the form its setter writes and returns the given default when nothing
 * usable is stored; numbers are written and parsed in the invariant culture so the stored text
 * does not depend on the device locale.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// PlayerPrefs for the value types it lacks: bools as 0/1 ints, longs and int arrays as strings.
	/// </summary>
	public static class PlayerPrefsX
	{
		public static bool GetBool(string key, bool defaultValue = false)
		{
			// Any nonzero stored int reads as true.
			return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
		}

		public static void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		public static long GetLong(string key, long defaultValue = 0)
		{
			long value;
			// A missing key reads as an empty string, which fails to parse and yields
			// defaultValue, as does any text that is not a whole number in range.
			return long.TryParse(PlayerPrefs.GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetLong(string key, long value)
		{
			PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static int[] GetIntArray(string key, int[] defaultValue = null)
		{
			string stored = PlayerPrefs.GetString(key);
			if (string.IsNullOrEmpty(stored))
				return defaultValue ?? new int[0];
			// Example: {3, -1} is stored as "3,-1" and read back as the same array; a malformed
			// element makes int.Parse throw rather than fall back to the default.
			return Array.ConvertAll(stored.Split(','), s => int.Parse(s, CultureInfo.InvariantCulture));
		}

		public static void SetIntArray(string key, int[] value)
		{
			// A null array throws here rather than storing anything.
			PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(value, i => i.ToString(CultureInfo.InvariantCulture))));
		}
	}
}
