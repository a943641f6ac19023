/*
 * One user's craft queue: unlocked slot count, start time, and queued craft states read by slot
 * index.
 */
namespace Belsavel.CraftQueue {

public interface IUserCraftQueue {
	int					UnlockedSlotCount { get; set; }
	long				StartTime { get; set; }
	int					QueuedCraftCount { get; }
	IUserCraftQueueState QueuedCraftAtIndex (int slotIndex);
	void				AddQueuedCraft (IUserCraftQueueState queuedCraft);
	void				RemoveQueuedCraftAtIndex (int slotIndex);
	/// <summary>
	/// Mutators enqueue by craft id, complete crafts up to a slot, fertilize a slot with a new
	/// start time, remove a craft and unlock the next slot.
	/// </summary>
	void				EnqueueCraft (int craftId);
	void				CompleteCraftsUpToSlot (int slotIndex);
	void				FertilizeSlot (int slotIndex, long newStartTime);
	void				RemoveCraftAtSlot (int slotIndex);
	void				UnlockNextSlot();
}

}
