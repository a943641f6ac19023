/*
 * Keeps one board's orders in a dictionary keyed by string. It offers lookup, set, remove and
 * enumeration over the key and order pairs.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// The active orders of one board, by order hash.
	/// </summary>
	public class ActiveOrders<T> : IEnumerable<KeyValuePair<string, T>> where T : IOrder
	{
		private readonly Dictionary<string, T> _orders = new Dictionary<string, T>();

		public T GetOrderForKey(string key)
		{
			T order;
			// A missing key leaves order at default(T) rather than throwing, but a null key
			// throws, unlike in BufferedOrders.
			_orders.TryGetValue(key, out order);
			return order;
		}

		public bool HasOrderForKey(string key)
		{
			return _orders.ContainsKey(key);
		}

		public void SetOrderForKey(string key, T order)
		{
			// Overwrites any order already stored under the key, so setting a key twice keeps only
			// the second order.
			_orders[key] = order;
		}

		public void RemoveOrderForKey(string key)
		{
			_orders.Remove(key);
		}

		public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
		{
			return _orders.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
