using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// A dictionary that keeps its entries in insertion order, so they can also be read by
	/// position. Dictionary and List are open for callers whose key type is int, where the two
	/// indexers would clash.
	/// </summary>
	public class OrderedDictionary<TKey, TValue>
	{
		public readonly Dictionary<TKey, TValue> Dictionary = new Dictionary<TKey, TValue>();
		public readonly List<KeyValuePair<TKey, TValue>> List = new List<KeyValuePair<TKey, TValue>>();

		public int Count
		{
			get { return List.Count; }
		}

		public ICollection<TKey> Keys
		{
			get { return List.ConvertAll(pair => pair.Key); }
		}

		public ICollection<TValue> Values
		{
			get { return List.ConvertAll(pair => pair.Value); }
		}

		/// <summary>
		/// Setting a new key adds it at the end; setting a known key replaces its value in place.
		/// </summary>
		public TValue this[TKey key]
		{
			get { return Dictionary[key]; }
			set
			{
				if (Dictionary.ContainsKey(key))
				{
					List[IndexOf(key)] = new KeyValuePair<TKey, TValue>(key, value);
					Dictionary[key] = value;
				}
				else
				{
					Add(key, value);
				}
			}
		}

		public TValue this[int index]
		{
			get { return List[index].Value; }
		}

		public void Add(TKey key, TValue value)
		{
			Dictionary.Add(key, value);
			List.Add(new KeyValuePair<TKey, TValue>(key, value));
		}

		public bool ContainsKey(TKey key)
		{
			return Dictionary.ContainsKey(key);
		}

		private int IndexOf(TKey key)
		{
			EqualityComparer<TKey> comparer = EqualityComparer<TKey>.Default;
			return List.FindIndex(pair => comparer.Equals(pair.Key, key));
		}
	}
}
