using System.Collections.Generic;

namespace Belsavel.Core
{
	public static class DictionaryExtensions
	{
		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			return dictionary.GetValueOrDefault(key, default(TValue));
		}

		public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
		{
			TValue value;
			return key != null && dictionary.TryGetValue(key, out value) ? value : defaultValue;
		}

		/// <summary>
		/// Sets the value of the key, adding the key when it is not there yet.
		/// </summary>
		public static void Update<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			dictionary[key] = value;
		}

		public static List<TValue> ToValueList<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
		{
			return new List<TValue>(dictionary.Values);
		}
	}
}
