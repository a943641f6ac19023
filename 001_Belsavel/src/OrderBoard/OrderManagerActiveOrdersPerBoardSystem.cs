/*
 * Holds active orders grouped by board id and, within each board, keyed by order hash, persisted
 * as the optional user-cached ActiveOrdersPerBoard property. Lookups and deletions by hash scan
 * every board, so callers need not know which board an order sits on.
 */
using System;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.OrderEntityComponentSystem;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Items;

namespace Belsavel.OrderBoard
{

    public partial class OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard> : OrderManagerSystem
        where TOrder : IOrder
        where TActiveOrdersPerBoard : ActiveOrdersPerBoard<TOrder>
    {
        protected TActiveOrdersPerBoard _activeOrdersPerBoard;

        /// <summary>
        /// Flattens all boards into one new list; changing that list does not change the stored
        /// grouping.
        /// </summary>
        public List<TOrder> GetAllActiveOrders()
        {
            var allOrders = new List<TOrder>();
            foreach (KeyValuePair<int, ActiveOrders<TOrder>> pair in _activeOrdersPerBoard)
            {
                ActiveOrders<TOrder> activeOrdersForBoard = pair.Value;
                foreach (KeyValuePair<string, TOrder> subpair in activeOrdersForBoard)
                {
                    allOrders.Add(subpair.Value);
                }
            }
            return allOrders;
        }

        /// <summary>
        /// A null or empty key gives the default; otherwise the first board, in enumeration order,
        /// that holds the hash wins.
        /// </summary>
        public TOrder GetActiveOrder(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return default(TOrder);
            }

            foreach (KeyValuePair<int, ActiveOrders<TOrder>> pair in _activeOrdersPerBoard)
            {
                ActiveOrders<TOrder> activeOrdersForBoard = pair.Value;
                if (activeOrdersForBoard != null)
                {
                    TOrder order = activeOrdersForBoard.GetOrderForKey(key);
                    if (order != null)
                    {
                        return order;
                    }
                }
            }

            return default(TOrder);
        }

        /// <summary>
        /// Removes the hash from the first board that has it and stops, so any copy on another
        /// board stays.
        /// </summary>
        public void DeleteActiveOrder(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            foreach (KeyValuePair<int, ActiveOrders<TOrder>> pair in _activeOrdersPerBoard)
            {
                ActiveOrders<TOrder> activeOrdersForBoard = pair.Value;
                if (activeOrdersForBoard != null && activeOrdersForBoard.HasOrderForKey(key))
                {
                    activeOrdersForBoard.RemoveOrderForKey(key);
                    break;
                }
            }
        }

        public ActiveOrders<TOrder> GetActiveOrdersForBoardId(int boardId)
        {
            return _activeOrdersPerBoard.GetActiveOrdersForBoardId(boardId);
        }

        /// <summary>
        /// Must run before the other methods, which all read _activeOrdersPerBoard. The property
        /// settings are applied before InitGameContextModel so that call sees them.
        /// </summary>
        public override void InitGameContextModel(IGameContextController gcController, UnityEngine.MonoBehaviour parent)
        {
            _activeOrdersPerBoard = Activator.CreateInstance<TActiveOrdersPerBoard>();
            _activeOrdersPerBoard.PropertyName = "ActiveOrdersPerBoard";
            _activeOrdersPerBoard.Optional = true;
            _activeOrdersPerBoard.CacheType = CacheDataType.User;
            _activeOrdersPerBoard.InitGameContextModel(gcController);
        }
    }
}
