/*
 * Holds one order: its hash, assigned time, cooldown in seconds and required item quantities.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.OrderBoard
{
	public class OrderMessage : ProtobufMessage
	{
		public string hash;
		public long assignedTime;
		public int cooldownDurationSeconds;
		public ItemQuantityMessage[] ItemRequirements;
	}
}
