/*
 * Builds the change event for each craft queue mutation: enqueue, fertilize, store and slot
 * unlock.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;

namespace Belsavel.CraftQueue {

public interface ICraftQueueChangeEventFactory {
	IChangeEvent		MakeEnqueueCraftChangeEvent (IUserCraftQueue userCraftQueue, int craftId, int slotIndex);
	/// <summary>
	/// The paid mutations take their favor cost and currency cost as inputs, so the event carries
	/// the amounts the caller computed.
	/// </summary>
	IChangeEvent		MakeFertilizeCraftChangeEvent (IUserCraftQueue userCraftQueue, int craftId, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost);
	/// <summary>
	/// Storing names the craft, the item produced and its quantity along with the slot.
	/// </summary>
	IChangeEvent		MakeStoreCraftChangeEvent (IUserCraftQueue userCraftQueue, int craftId, int itemId, int quantity, int slotIndex);
	IChangeEvent		MakeUnlockSlotChangeEvent (IUserCraftQueue userCraftQueue, int nextSlotIndex, int favorCost, ICurrencyCost currencyCost);
}

}
