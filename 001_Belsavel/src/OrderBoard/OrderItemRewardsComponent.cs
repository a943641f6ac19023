/*
 * Keeps an order's item rewards as ItemQuantity objects built from the backing message's reward
 * entries, so callers read a cached array instead of raw messages.
 */
using Belsavel.Items;

namespace Belsavel.OrderBoard
{
    public class OrderItemRewardsComponent : OrderComponent<OrderItemRewardsComponentMessage>
    {
        private ItemQuantity[] _itemRewards;
        public ItemQuantity[] ItemRewards
        {
            get
            {
                return _itemRewards;
            }
        }

        /// <summary>
        /// The base call must come first so DataSource is the new message; the array is rebuilt on
        /// every set, one wrapper per entry in the same order.
        /// </summary>
        protected override void SetDataSource(OrderItemRewardsComponentMessage dataSource)
        {
            base.SetDataSource(dataSource);

            int arrayLength = DataSource.itemRewards.Length;
            _itemRewards = new ItemQuantity[arrayLength];
            for (int i = 0; i < arrayLength; ++i)
            {
                ItemQuantity quantity = new ItemQuantity(DataSource.itemRewards[i]);
                _itemRewards[i] = quantity;
            }
        }
    }
}
