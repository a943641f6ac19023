using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// A step schedule: each key is where its value starts, and the value holds for every key up to
	/// the next step. With steps 1 giving 100 and 3 giving 300, keys 1 and 2 give 100, key 3 and
	/// above give 300, and a key below the first step gives the default.
	/// </summary>
	public class Schedule<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
	{
		private readonly SortedList<TKey, TValue> _steps;

		public Schedule()
		{
			_steps = new SortedList<TKey, TValue>();
		}

		public Schedule(IDictionary<TKey, TValue> steps)
		{
			_steps = steps == null ? new SortedList<TKey, TValue>() : new SortedList<TKey, TValue>(steps);
		}

		/// <summary>
		/// The step keys in ascending order.
		/// </summary>
		public IList<TKey> Keys
		{
			get { return _steps.Keys; }
		}

		public int Count
		{
			get { return _steps.Count; }
		}

		/// <summary>
		/// Sets the value that starts at key, replacing the step there if there is one.
		/// </summary>
		public void UpdateStepValue(TKey key, TValue value)
		{
			_steps[key] = value;
		}

		public TValue GetCurrentValue(TKey key)
		{
			return GetCurrentValue(key, default(TValue));
		}

		/// <summary>
		/// The value of the last step at or before key, or defaultValue when key is below the first
		/// step.
		/// </summary>
		public TValue GetCurrentValue(TKey key, TValue defaultValue)
		{
			int index = GetStepIndex(key);
			return index < 0 ? defaultValue : _steps.Values[index];
		}

		/// <summary>
		/// The key of the last step whose value is at or below value, for a schedule whose values
		/// rise with its keys (levels and the amount each starts at): with 1 giving 100 and 2
		/// giving 250, 180 gives 1 and 250 gives 2. default(TKey) when value is below every step.
		/// </summary>
		public TKey GetCurrentStep(TValue value)
		{
			IComparer<TValue> comparer = Comparer<TValue>.Default;
			TKey step = default(TKey);
			for (int i = 0; i < _steps.Count && comparer.Compare(_steps.Values[i], value) <= 0; i++)
			{
				step = _steps.Keys[i];
			}
			return step;
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return _steps.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Index of the last step whose key is at or before key; -1 if there is none.
		/// </summary>
		private int GetStepIndex(TKey key)
		{
			IList<TKey> keys = _steps.Keys;
			IComparer<TKey> comparer = _steps.Comparer;
			int low = 0;
			int high = keys.Count - 1;
			while (low <= high)
			{
				int middle = low + (high - low) / 2;
				int order = comparer.Compare(keys[middle], key);
				if (order == 0)
				{
					return middle;
				}
				if (order < 0)
				{
					low = middle + 1;
				}
				else
				{
					high = middle - 1;
				}
			}
			return high;
		}
	}
}
