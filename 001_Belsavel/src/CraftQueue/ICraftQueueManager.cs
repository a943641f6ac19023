/*
 * Queue logic that works on any queue: each action takes the ICraftQueue definition, the user's
 * IUserCraftQueue state and a change event factory, and reports success as a bool. Cost queries
 * are separate from actions, so a caller reads a fertilize or unlock cost and passes it back into
 * FertilizeCraft or UnlockNextSlot.
 */
using System.Collections.Generic;

using Belsavel.CraftQueue;
using Belsavel.Currency;

namespace Belsavel.CraftQueue {

public interface ICraftQueueManager {
	// Craft Queue
	bool						IsCraftQueued (IUserCraftQueue userCraftQueue, int craftId);
	/// <summary>
	/// Time queries take the current time as a long from the caller, so every result depends on the
	/// clock the caller passes.
	/// </summary>
	long						TimeRemainingUntilSlotFinishes (IUserCraftQueue userCraftQueue, int slotIndex, long now);
	/// <summary>
	/// Remaining time for every slot at once, keyed by slot index.
	/// </summary>
	Dictionary<int, long>		GetTimeRemainingForSlots (IUserCraftQueue userCraftQueue, long now);
	bool						EnqueueCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int craftId);
	int							GetFertilizeFavorCost (IUserCraftQueue userCraftQueue, int slotIndex, long now);
	ICurrencyCost				GetFertilizeCurrencyCost (IUserCraftQueue userCraftQueue, int slotIndex, long now);
	/// <summary>
	/// Takes the fertilize costs computed for the same slot and time by the two queries above.
	/// </summary>
	bool						FertilizeCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost);
	bool						StoreCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex);
	int							UnlockNextSlotFavorCost (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue);
	ICurrencyCost				UnlockNextSlotCurrencyCost (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue);
	/// <summary>
	/// Takes the costs returned by the two unlock cost queries above.
	/// </summary>
	bool						UnlockNextSlot (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int unlockFavorCost, ICurrencyCost unlockCurrencyCost);
}

}
