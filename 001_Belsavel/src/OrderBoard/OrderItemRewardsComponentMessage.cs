/*
 * Carries an order's item rewards as an array of ItemQuantityMessage.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.OrderBoard
{
	public class OrderItemRewardsComponentMessage : ProtobufMessage
	{
		public ItemQuantityMessage[] itemRewards;
	}
}
