/*
 * Defines a global craft queue: its id, name, category, initial and maximum slots, crafts, and the
 * cost to unlock a slot.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.GlobalCraftQueue
{
	public class GlobalCraftQueueMessage : ProtobufMessage, IGlobalCraftQueueMessage
	{
		public int id;
		public string name;
		public int category;
		public int subcategory;
		public int initialQueueSlots;
		public int maxQueueSlots;
		public int[] crafts;
		public CostMessage queueSlotUnlockCost;

		/// <summary>
		/// Returns the message itself, so asking for the base queue gives back this same object.
		/// </summary>
		public GlobalCraftQueueMessage BaseGlobalCraftQueue
		{
			get
			{
				return this;
			}
		}
	}
}
