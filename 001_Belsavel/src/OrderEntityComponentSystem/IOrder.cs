/*
 * Every order exposes its OrderMessage and its item rewards, which ActiveOrders and BufferedOrders
 * require through their constraint.
 */
using Belsavel.Items;
using Belsavel.OrderBoard;

namespace Belsavel.OrderEntityComponentSystem
{
	public interface IOrder
	{
		OrderMessage BaseOrder { get; }
		ItemQuantity[] ItemRewards { get; }
	}
}
