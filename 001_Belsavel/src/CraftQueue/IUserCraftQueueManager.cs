/*
 * The same queue mutations as IUserCraftQueue, applied to a passed-in queue; enqueueing creates
 * each state through the given state factory.
 */
namespace Belsavel.CraftQueue {

public interface IUserCraftQueueManager {
	void EnqueueCraft (IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory stateFactory, int craftId);
	void CompleteCraftsUpToSlot (IUserCraftQueue userCraftQueue, int slotIndex);
	void FertilizeSlot (IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime);
	void RemoveCraftAtSlot (IUserCraftQueue userCraftQueue, int slotIndex);
	void UnlockNextSlot (IUserCraftQueue userCraftQueue);
}

}
