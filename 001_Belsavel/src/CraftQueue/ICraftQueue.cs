/*
 * Definition of a craft queue: initial and maximum slot counts, allowed craft ids, and the favor
 * or currency cost to unlock a given slot index.
 */
using Belsavel.Currency;

namespace Belsavel.CraftQueue {
 
public interface ICraftQueue {
	int						InitialQueueSlots { get; }
	int						MaxQueueSlots { get; }
	int[]					Crafts { get; }
	bool					CanMakeCraft (int craftId);
	int						UnlockSlotFavorCost (int slotIndex);
	ICurrencyCost			UnlockSlotCurrencyCost (int slotIndex);
}

}
