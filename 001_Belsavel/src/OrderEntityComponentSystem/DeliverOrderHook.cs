/*
 * Declares a callback that takes an order and a time stored as a long.
 */
namespace Belsavel.OrderEntityComponentSystem
{
	public delegate void DeliverOrderHook(IOrder order, long time);
}
