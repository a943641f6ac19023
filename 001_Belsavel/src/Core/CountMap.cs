/*
 * Keeps a count per distinct value in one dictionary, filled from a sequence or one step at a
 * time, and enumerates the value-count pairs straight from that dictionary.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// How many times each value occurs in a collection.
	/// </summary>
	public class CountMap<T> : IEnumerable<KeyValuePair<T, int>>
	{
		readonly Dictionary<T, int> _counts = new Dictionary<T, int>();

		public CountMap()
		{
		}

		public CountMap(IEnumerable<T> values)
		{
			// Example: values a, b, a give a→2 and b→1; a null value throws, as Dictionary keys
			// cannot be null.
			foreach (T value in values)
				_counts[value] = GetCount(value) + 1;
		}

		public int GetCount(T value)
		{
			int count;
			// An absent value reads as 0 and is not added to the map.
			return _counts.TryGetValue(value, out count) ? count : 0;
		}

		public void Increment(T value)
		{
			_counts[value] = GetCount(value) + 1;
		}

		public void Decrement(T value)
		{
			// Nothing clamps or removes: decrementing an absent value stores -1, and entries that
			// reach 0 stay and are still enumerated.
			_counts[value] = GetCount(value) - 1;
		}

		public IEnumerator<KeyValuePair<T, int>> GetEnumerator()
		{
			return _counts.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
