namespace Belsavel.Events
{
	/// <summary>
	/// Posted when the product of a shared craft queue is stored.
	/// </summary>
	public class HarvestGlobalCraftProductEvent
	{
		public HarvestGlobalCraftProductEvent(int itemId)
		{
			ItemId = itemId;
		}

		public int ItemId { get; private set; }
	}
}
