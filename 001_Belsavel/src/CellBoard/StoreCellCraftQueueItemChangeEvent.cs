using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The wrapper the change-event factory puts around a StoreCellCraftQueueItemChangeEventMessage.
	/// </summary>
	public class StoreCellCraftQueueItemChangeEvent : ChangeEventWrapper<StoreCellCraftQueueItemChangeEventMessage>
	{
	}
}
