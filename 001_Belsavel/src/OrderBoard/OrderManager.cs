/*
 * Generic base for order managers that checks and carries out delivering, completing, speeding up
 * and auto-filling orders. It works through board storage, the legacy currency manager, and two
 * subsystems holding active orders per board and buffered orders. Each action first reruns its
 * matching Can check and returns false without changes if that check fails, then mutates storage,
 * currency or the order. Completing an order promotes the next buffered order to active, runs the
 * replacement hooks and the callback, and only then removes the finished order. Subclasses supply
 * the base speed-up cost and the partial-completion cost.
 */
using System;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Currency;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
    public abstract class OrderManager<TOrder, TActiveOrdersPerBoard, TBufferedOrders, S> : S8SystemManager<S>, IGameContextModel, IOrderManager
        where TOrder : IOrder
        where TActiveOrdersPerBoard : ActiveOrdersPerBoard<TOrder>
        where TBufferedOrders : BufferedOrders<TOrder>
        where S : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Every registered check must pass for an order to complete; with none registered, any
        /// non-null order passes.
        /// </summary>
        private List<CanCompleteOrderCheck> _canCompleteOrderChecks = new List<CanCompleteOrderCheck>();
        public List<CanCompleteOrderCheck> CanCompleteOrderChecks
        {
            get
            {
                return _canCompleteOrderChecks;
            }
        }

        // Check whether this order should be able to be completed (returns immediately rewarded items if so...)
        public virtual bool CanCompleteOrder(TOrder order, long time)
        {
            if (order == null)
            {
                return false;
            }

            // Stops at the first failing check, so later checks do not run.
            for (int i = 0; i < CanCompleteOrderChecks.Count; ++i) {
                bool passed = CanCompleteOrderChecks[i](order, time);
                if (!passed) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An order is deliverable once its cooldown has run out and storage holds every required
        /// item.
        /// </summary>
        public virtual bool CanDeliverOrder(TOrder order, long time)
        {
            if (order == null)
            {
                return false;
            }

            // The cooldown ends at assignedTime plus cooldownDurationSeconds: with 1000 and 300,
            // time 1299 is refused and 1300 passes.
            if (order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds > time)
            {
                return false;
            }

            for (int i = 0; i < order.BaseOrder.ItemRequirements.Length; ++i)
            {
                ItemQuantityMessage required = order.BaseOrder.ItemRequirements[i];
                if (!BoardStorageManager.Instance.HasItem(required))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A null time means now. Speed-up is only allowed while the cooldown is running or ends
        /// exactly at time. A zero cost is allowed without checking the balance.
        /// </summary>
        public virtual bool CanFertilizeCooldownOnOrder(TOrder order, long? time)
        {
            if (order == null)
            {
                return false;
            }

            if (!time.HasValue)
            {
                time = TimeUtils.Now;
            }
            // With assignedTime 1000, cooldown 300 and time 1301 this refuses; at 1300 it goes on
            // with zero time left.
            if (time.HasValue && order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds < time)
            {
                return false;
            }

            int favorCost = GetFavorCostToSpeedUpCooldownOnOrder(order, time);
            return (favorCost == 0 || LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(favorCost, CurrencyType.Fertilize));
        }

        /// <summary>
        /// Needs the cooldown to be over, the reverse of speed-up, and either a zero cost or enough
        /// Fertilize currency.
        /// </summary>
        public virtual bool CanBuyMissingItemsForOrder(TOrder order)
        {
            if (order == null)
            {
                return false;
            }

            if (order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds > TimeUtils.Now)
            {
                return false;
            }

            int favorCost = GetPartialCompleteFavorCost(order);
            return (favorCost == 0 || LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(favorCost, CurrencyType.Fertilize));
        }

        /// <summary>
        /// Uses one timestamp for both the check and the hooks. The required items are removed from
        /// storage before the hooks and the callback run.
        /// </summary>
        protected bool DeliverOrder(TOrder order, Action callback)
        {
            long time = TimeUtils.Now;
            if (!CanDeliverOrder(order, time))
            {
                return false;
            }

            for (int i = 0; i < order.BaseOrder.ItemRequirements.Length; ++i)
            {
                ItemQuantityMessage required = order.BaseOrder.ItemRequirements[i];
                BoardStorageManager.Instance.UnstoreItem(required);
            }

            _deliverOrderHooks(order, time);

            if (callback != null)
            {
                callback();
            }

            return true;
        }

        /// <summary>
        /// With shouldDiscard, the completion checks and rewards are skipped, but the next order is
        /// still promoted and the current one removed.
        /// </summary>
        protected bool CompleteOrder(TOrder order, string nextOrderHash, bool shouldDiscard, Action<TOrder> callback)
        {
            if (!CheckIfSystemsExist(typeof(OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard>),
                                     typeof(OrderManagerBufferedOrdersSystem<TOrder, TBufferedOrders>)))
            {
                return false;
            }

            var activeOrdersSystem = GetSystem<OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard>>();
            var bufferedOrdersSystem = GetSystem<OrderManagerBufferedOrdersSystem<TOrder, TBufferedOrders>>();

            long time = TimeUtils.Now;
            if ((!CanCompleteOrder(order, time)) && (!shouldDiscard))
            {
                return false;
            }

            if (!shouldDiscard)
            {
                for (int i = 0; i < order.ItemRewards.Length; ++i)
                {
                    ItemQuantity reward = order.ItemRewards[i];
                    BoardStorageManager.Instance.StoreBoardItem(reward);
                }
            }

            // When the buffered lookup gives no order, there is no promotion and no hooks run, and
            // the callback receives the default value.
            TOrder nextOrder = bufferedOrdersSystem.GetBufferedOrder(nextOrderHash);
            if (nextOrder != null)
            {
                // Promoted before the hooks run, so hooks see the next order already active with a
                // fresh assignedTime.
                SetBufferedOrderToActive(nextOrder);
                _prepareOrderToReplaceOrderHooks(order, nextOrder, shouldDiscard, time);
            }

            if (callback != null)
            {
                callback(nextOrder);
            }

            // Only the discard path reaches here with a null order, since CanCompleteOrder refuses
            // null. Removal comes after the callback, so the callback can still find the finished
            // order among the active orders.
            if (order != null)
            {
                activeOrdersSystem.DeleteActiveOrder(order.BaseOrder.hash);
            }

            return true;
        }

        /// <summary>
        /// The cost uses the same time argument as the check. Setting the cooldown to zero makes
        /// the order deliverable at once.
        /// </summary>
        protected bool FertilizeCooldownOnOrder(TOrder order, long? time, Action<int> callback)
        {
            if (!CanFertilizeCooldownOnOrder(order, time))
            {
                return false;
            }

            int favorCost = GetFavorCostToSpeedUpCooldownOnOrder(order, time);
            LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(favorCost, CurrencyType.Fertilize);

            order.BaseOrder.cooldownDurationSeconds = 0;

            if (callback != null)
            {
                callback(favorCost);
            }

            return true;
        }

        protected bool BuyMissingItemsForOrder(TOrder order, Action<int> callback)
        {
            if (!CanBuyMissingItemsForOrder(order))
            {
                return false;
            }
            
            int favorCost = GetPartialCompleteFavorCost(order);
            LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(favorCost, CurrencyType.Fertilize);

            for (int i = 0; i < order.BaseOrder.ItemRequirements.Length; ++i)
            {
                ItemQuantityMessage required = order.BaseOrder.ItemRequirements[i];
                // Stores only the shortfall: 5 required with 2 stored adds 3; with 7 stored, the
                // max with 0 gives 0 and nothing is added.
                int partial = Math.Max(0, required.quantity - BoardStorageManager.Instance.GetNumberInStorage(required.itemId));
                if (partial > 0)
                {
                    BoardStorageManager.Instance.StoreBoardItem(required.itemId, partial, false, true);
                }
            }

            if (callback != null)
            {
                callback(favorCost);
            }

            return true;
        }

        /// <summary>
        /// Does nothing unless both systems exist and the order is in the buffer. Otherwise it
        /// restarts the cooldown from now, files the order under the current board id and drops it
        /// from the buffer.
        /// </summary>
        protected void SetBufferedOrderToActive(TOrder order)
        {
            if (!CheckIfSystemsExist(typeof(OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard>),
                                     typeof(OrderManagerBufferedOrdersSystem<TOrder, TBufferedOrders>)))
            {
                return;
            }

            var activeOrdersSystem = GetSystem<OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard>>();
            var bufferedOrdersSystem = GetSystem<OrderManagerBufferedOrdersSystem<TOrder, TBufferedOrders>>();

            string hash = order.BaseOrder.hash;
            if (!bufferedOrdersSystem.HasOrderForKey(hash))
            {
                return;
            }

            order.BaseOrder.assignedTime = TimeUtils.Now;
            ActiveOrders<TOrder> activeOrdersForBoard = activeOrdersSystem.GetOrCreateActiveOrdersForBoardId(GameContextModel<BoardMessage, SharedBoard>.Instance.BoardId);
            activeOrdersForBoard.SetOrderForKey(hash, order);
            bufferedOrdersSystem.RemoveOrderForKey(hash);
        }

        protected abstract int GetBaseFertilizeCostToSpeedUpCooldown();
        /// <summary>
        /// timeLeft is the cooldown's end minus time: assigned 1000, cooldown 600 and time 1200
        /// give 400, which is passed to the converter with the full 600 and the subclass base cost.
        /// </summary>
        protected virtual int GetFavorCostToSpeedUpCooldownOnOrder(TOrder order, long? time)
        {
            if (!time.HasValue)
            {
                time = TimeUtils.Now;
            }
            long timeLeft = order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds - time.Value;
            return CurrencyConverterFactory.GetFactory().ProratedFertilizeCost(order.BaseOrder.cooldownDurationSeconds, GetBaseFertilizeCostToSpeedUpCooldown(), (int)timeLeft);
        }

        protected abstract int GetPartialCompleteFavorCost(TOrder order);

        public event DeliverOrderHook DeliverOrderHooks {
            add {
                _deliverOrderHooks += value;
            }

            remove {
                _deliverOrderHooks -= value;
            }
        }
        /// <summary>
        /// Starts as an empty delegate so DeliverOrder can invoke it with no subscribers.
        /// </summary>
        private DeliverOrderHook _deliverOrderHooks = delegate {};

        public event PrepareOrderToReplaceOrderHook PrepareOrderToReplaceOrderHooks {
            add {
                _prepareOrderToReplaceOrderHooks += value;
            }

            remove {
                _prepareOrderToReplaceOrderHooks -= value;
            }
        }
        /// <summary>
        /// Uses the same empty default, for the replacement call in CompleteOrder.
        /// </summary>
        private PrepareOrderToReplaceOrderHook _prepareOrderToReplaceOrderHooks = delegate {};
    }
}
