/*
 * Declares a callback that takes an order, the order that follows it, a discarded flag and a time.
 */
namespace Belsavel.OrderEntityComponentSystem
{
	public delegate void PrepareOrderToReplaceOrderHook(IOrder order, IOrder nextOrder, bool discarded, long time);
}
