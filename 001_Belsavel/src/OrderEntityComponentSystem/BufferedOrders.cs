/*
 * Keeps orders in a dictionary keyed by string, like ActiveOrders but with no enumeration. Its
 * reads treat a null key as absent.
 */
using System.Collections.Generic;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// Orders waiting to replace an active order, by order hash.
	/// </summary>
	public class BufferedOrders<T> where T : IOrder
	{
		private readonly Dictionary<string, T> _orders = new Dictionary<string, T>();

		public T GetOrderForKey(string key)
		{
			T order;
			// A null key or a missing key both return default(T), and neither throws.
			if (key == null || !_orders.TryGetValue(key, out order))
			{
				return default(T);
			}
			return order;
		}

		public bool HasOrderForKey(string key)
		{
			return key != null && _orders.ContainsKey(key);
		}

		public void SetOrderForKey(string key, T order)
		{
			// Set and remove do no null check, so a null key throws here from the dictionary.
			_orders[key] = order;
		}

		public void RemoveOrderForKey(string key)
		{
			_orders.Remove(key);
		}
	}
}
