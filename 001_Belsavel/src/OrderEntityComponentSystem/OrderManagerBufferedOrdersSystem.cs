using System;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// The order manager's buffered orders: a completed order is replaced by one of these.
	/// </summary>
	public class OrderManagerBufferedOrdersSystem<T, B> : OrderManagerSystem
		where T : IOrder
		where B : BufferedOrders<T>
	{
		private readonly B _bufferedOrders = Activator.CreateInstance<B>();

		public B BufferedOrders
		{
			get { return _bufferedOrders; }
		}

		public T GetBufferedOrder(string key)
		{
			return _bufferedOrders.GetOrderForKey(key);
		}

		public bool HasOrderForKey(string key)
		{
			return _bufferedOrders.HasOrderForKey(key);
		}

		public void RemoveOrderForKey(string key)
		{
			_bufferedOrders.RemoveOrderForKey(key);
		}
	}
}
