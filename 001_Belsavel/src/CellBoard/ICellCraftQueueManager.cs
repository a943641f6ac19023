/*
 * Per-cell crafting queue operations, keyed by item id and the user's cell queue: enqueueing a
 * craft, fertilizing or storing a slot, and pricing and unlocking the next slot. Actions report
 * success as a bool. Time queries take the caller's current time as a long, so results depend on
 * the clock the caller passes.
 */
using System.Collections.Generic;

namespace Belsavel.CellBoard {

public interface ICellCraftQueueManager {
	// Cell Craft Queue
	ICellCraftQueue CellCraftQueueForItemId (int itemId);
	long TimeRemainingUntilSlotFinishes (IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
	/// <summary>
	/// Remaining time for every slot at once, keyed by slot index.
	/// </summary>
	Dictionary<int, long> GetTimeRemainingForSlots (IUserCellCraftQueue userCraftQueue, long now);
	bool EnqueueCellCraft (int itemId, IUserCellCraftQueue userCraftQueue, int craftId);
	int GetFertilizeFavorCost (IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
	Belsavel.Currency.ICurrencyCost GetFertilizeCurrencyCost (IUserCellCraftQueue userCraftQueue, int slotIndex, long now);
	bool FertilizeCellCraft (int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex);
	bool StoreCellCraft (int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex);
	int UnlockNextSlotFavorCost (int itemId, IUserCellCraftQueue userCraftQueue);
	Belsavel.Currency.ICurrencyCost UnlockNextSlotCurrencyCost (int itemId, IUserCellCraftQueue userCraftQueue);
	bool UnlockNextSlot (int itemId, IUserCellCraftQueue userCraftQueue);
}

}
