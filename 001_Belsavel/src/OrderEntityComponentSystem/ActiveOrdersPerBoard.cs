/*
 * Holds every board's ActiveOrders in a dictionary keyed by board id. It rebuilds them from the
 * message the game context controller passes to the registered callback. InitGameContextModel
 * registers with the PropertyName and CacheType set at that moment, so both must be set before it
 * runs. Each load calls the subclass's CreateOrder once per order message.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.OrderBoard;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// The active orders of every board, by board id, as the game context sends them under
	/// PropertyName. Subclasses make the orders from their messages.
	/// </summary>
	public abstract class ActiveOrdersPerBoard<T> : IEnumerable<KeyValuePair<int, ActiveOrders<T>>> where T : IOrder
	{
		private readonly Dictionary<int, ActiveOrders<T>> _ordersPerBoard = new Dictionary<int, ActiveOrders<T>>();

		public string PropertyName { get; set; }
		public bool Optional { get; set; }
		public CacheDataType CacheType { get; set; }

		protected abstract T CreateOrder(OrderMessage message);

		public void InitGameContextModel(IGameContextController gcController)
		{
			// The cast runs on every load: a payload of another type throws InvalidCastException,
			// while a null payload becomes null and empties all boards.
			gcController.RegisterModel(PropertyName, CacheType, data => Load((UserActiveOrdersPerBoardDictionaryMessage)data), false);
		}

		private void Load(UserActiveOrdersPerBoardDictionaryMessage message)
		{
			// Clearing first means boards that are missing from the new message do not survive a
			// reload.
			_ordersPerBoard.Clear();
			if (message == null)
			{
				return;
			}
			foreach (KeyValuePair<int, ActiveOrdersDictionaryMessage> board in message.data)
			{
				// Goes through GetOrCreate, so a board sent with no orders still gets an empty
				// entry.
				ActiveOrders<T> orders = GetOrCreateActiveOrdersForBoardId(board.Key);
				foreach (KeyValuePair<string, OrderMessage> order in board.Value.data)
				{
					orders.SetOrderForKey(order.Key, CreateOrder(order.Value));
				}
			}
		}

		/// <summary>
		/// Null when the board has no active orders.
		/// </summary>
		public ActiveOrders<T> GetActiveOrdersForBoardId(int boardId)
		{
			ActiveOrders<T> orders;
			_ordersPerBoard.TryGetValue(boardId, out orders);
			return orders;
		}

		/// <summary>
		/// Never returns null: a missing board gets a new ActiveOrders that is stored, so later
		/// lookups of that id return the same instance.
		/// </summary>
		public ActiveOrders<T> GetOrCreateActiveOrdersForBoardId(int boardId)
		{
			ActiveOrders<T> orders = GetActiveOrdersForBoardId(boardId);
			if (orders == null)
			{
				orders = new ActiveOrders<T>();
				_ordersPerBoard[boardId] = orders;
			}
			return orders;
		}

		public IEnumerator<KeyValuePair<int, ActiveOrders<T>>> GetEnumerator()
		{
			return _ordersPerBoard.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
