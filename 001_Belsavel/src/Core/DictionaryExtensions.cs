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

		public static List<TValue> ToValueList<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
		{
			return new List<TValue>(dictionary.Values);
		}
	}
}
