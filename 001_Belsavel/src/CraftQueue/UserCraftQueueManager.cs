namespace Belsavel.CraftQueue {

/// <summary>
/// Applies queue changes to a user's queue: entries are added at the back, completed from the
/// front, and the queue's start time moves when a slot is fertilized.
/// </summary>
public class UserCraftQueueManager : IUserCraftQueueManager {
	public void EnqueueCraft (IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory stateFactory, int craftId) {
		userCraftQueue.AddQueuedCraft(stateFactory.MakeState(craftId));
	}

	/// <summary>
	/// Marks every entry from the front up to and including the slot complete; a slot past the
	/// end completes them all.
	/// </summary>
	public void CompleteCraftsUpToSlot (IUserCraftQueue userCraftQueue, int slotIndex) {
		for (int i = 0; i <= slotIndex && i < userCraftQueue.QueuedCraftCount; i++) {
			userCraftQueue.QueuedCraftAtIndex(i).SetCompleted();
		}
	}

	/// <summary>
	/// A slot that holds nothing only moves the start time.
	/// </summary>
	public void FertilizeSlot (IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime) {
		IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
		if (state != null) {
			state.SetFertilized();
		}
		userCraftQueue.StartTime = newStartTime;
	}

	public void RemoveCraftAtSlot (IUserCraftQueue userCraftQueue, int slotIndex) {
		userCraftQueue.RemoveQueuedCraftAtIndex(slotIndex);
	}

	public void UnlockNextSlot (IUserCraftQueue userCraftQueue) {
		userCraftQueue.UnlockedSlotCount++;
	}
}

}
