using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Crafting;
using Belsavel.Currency;

namespace Belsavel.CraftQueue {

/// <summary>
/// Queued crafts run one after another from the queue's start time, each for its craft's
/// maturity; a fertilized or completed craft takes no time. Whenever the crafts in front are
/// done, they are marked complete and the start time moves, so the crafts behind keep their
/// times. Favor is paid in the favor currency; every action tells the server through a change
/// event.
/// </summary>
public class CraftQueueManager : ICraftQueueManager {
	public bool IsCraftQueued (IUserCraftQueue userCraftQueue, int craftId) {
		if (userCraftQueue == null) {
			return false;
		}
		for (int i = 0; i < userCraftQueue.QueuedCraftCount; i++) {
			if (userCraftQueue.QueuedCraftAtIndex(i).CraftId == craftId) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 0 for a finished craft or an empty slot.
	/// </summary>
	public long TimeRemainingUntilSlotFinishes (IUserCraftQueue userCraftQueue, int slotIndex, long now) {
		IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
		if (state == null || IsDone(state)) {
			return 0;
		}
		return Math.Max(0, FinishTime(userCraftQueue, slotIndex) - now);
	}

	public Dictionary<int, long> GetTimeRemainingForSlots (IUserCraftQueue userCraftQueue, long now) {
		Dictionary<int, long> times = new Dictionary<int, long>();
		for (int i = 0; i < userCraftQueue.QueuedCraftCount; i++) {
			times[i] = TimeRemainingUntilSlotFinishes(userCraftQueue, i, now);
		}
		return times;
	}

	/// <summary>
	/// Refused when the queue cannot make the craft or every unlocked slot is taken. A craft
	/// queued while nothing runs starts now.
	/// </summary>
	public bool EnqueueCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int craftId) {
		if (!craftQueue.CanMakeCraft(craftId) || userCraftQueue.QueuedCraftCount >= userCraftQueue.UnlockedSlotCount) {
			return false;
		}
		long now = TimeUtils.Now;
		int lastSlot = userCraftQueue.QueuedCraftCount - 1;
		if (FinishTime(userCraftQueue, lastSlot) <= now) {
			userCraftQueue.CompleteCraftsUpToSlot(lastSlot);
			userCraftQueue.StartTime = now;
		}
		userCraftQueue.EnqueueCraft(craftId);
		ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeEnqueueCraftChangeEvent(userCraftQueue, craftId, lastSlot + 1));
		return true;
	}

	/// <summary>
	/// The craft's own fertilize cost, prorated by the part of its maturity still left.
	/// </summary>
	public int GetFertilizeFavorCost (IUserCraftQueue userCraftQueue, int slotIndex, long now) {
		CraftMessage craft = CraftAtSlot(userCraftQueue, slotIndex);
		if (craft == null || craft.fertilizeCost == null) {
			return 0;
		}
		return CurrencyConverterFactory.GetFactory().ProratedFertilizeCost(craft.maturity, craft.fertilizeCost.favorCost, SecondsLeft(userCraftQueue, slotIndex, now, craft));
	}

	public ICurrencyCost GetFertilizeCurrencyCost (IUserCraftQueue userCraftQueue, int slotIndex, long now) {
		CraftMessage craft = CraftAtSlot(userCraftQueue, slotIndex);
		GameCurrencyAmountGroupMessage fullCost = craft != null && craft.fertilizeCost != null ? craft.fertilizeCost.currencyAmountGroup : null;
		if (fullCost == null || fullCost.currencyAmounts == null) {
			return NullCurrencyCost.Instance;
		}
		GameCurrencyAmountGroupMessage cost = new GameCurrencyAmountGroupMessage();
		cost.requireAll = fullCost.requireAll;
		cost.currencyAmounts = new GameCurrencyAmountMessage[fullCost.currencyAmounts.Length];
		int secondsLeft = SecondsLeft(userCraftQueue, slotIndex, now, craft);
		for (int i = 0; i < cost.currencyAmounts.Length; i++) {
			int amount = CurrencyConverterFactory.GetFactory().ProratedFertilizeCost(craft.maturity, (int)fullCost.currencyAmounts[i].amount, secondsLeft);
			cost.currencyAmounts[i] = new GameCurrencyAmountMessage(fullCost.currencyAmounts[i].currencyId, amount);
		}
		return new GameCurrencyCost(cost);
	}

	/// <summary>
	/// Finishes the craft at once. Refused for a finished craft or when the costs cannot be paid.
	/// A craft that was running lets the crafts behind it start now.
	/// </summary>
	public bool FertilizeCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost) {
		long now = TimeUtils.Now;
		IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
		if (state == null || TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, now) == 0 || !Pay(fertilizeFavorCost, fertilizeCurrencyCost)) {
			return false;
		}
		long newStartTime = userCraftQueue.StartTime;
		if (FinishTime(userCraftQueue, slotIndex) - CraftMaturity(state.CraftId) < now) {
			userCraftQueue.CompleteCraftsUpToSlot(slotIndex - 1);
			newStartTime = now;
		}
		userCraftQueue.FertilizeSlot(slotIndex, newStartTime);
		ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeFertilizeCraftChangeEvent(userCraftQueue, state.CraftId, slotIndex, fertilizeFavorCost, fertilizeCurrencyCost));
		return true;
	}

	/// <summary>
	/// Takes a finished craft out of its slot; refused while it still runs.
	/// </summary>
	public bool StoreCraft (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex) {
		IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
		if (state == null || TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, TimeUtils.Now) > 0) {
			return false;
		}
		if (!IsDone(state)) {
			long finishTime = FinishTime(userCraftQueue, slotIndex);
			userCraftQueue.CompleteCraftsUpToSlot(slotIndex);
			userCraftQueue.StartTime = finishTime;
		}
		CraftMessage craft = Craft(state.CraftId);
		int itemId = craft != null && craft.product != null ? craft.product.itemId : 0;
		userCraftQueue.RemoveCraftAtSlot(slotIndex);
		ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeStoreCraftChangeEvent(userCraftQueue, state.CraftId, itemId, 1, slotIndex));
		return true;
	}

	public int UnlockNextSlotFavorCost (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue) {
		return craftQueue.UnlockSlotFavorCost(userCraftQueue.UnlockedSlotCount);
	}

	public ICurrencyCost UnlockNextSlotCurrencyCost (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue) {
		return craftQueue.UnlockSlotCurrencyCost(userCraftQueue.UnlockedSlotCount);
	}

	/// <summary>
	/// Refused once MaxQueueSlots are unlocked or when the costs cannot be paid.
	/// </summary>
	public bool UnlockNextSlot (ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int unlockFavorCost, ICurrencyCost unlockCurrencyCost) {
		int nextSlotIndex = userCraftQueue.UnlockedSlotCount;
		if (nextSlotIndex >= craftQueue.MaxQueueSlots || !Pay(unlockFavorCost, unlockCurrencyCost)) {
			return false;
		}
		userCraftQueue.UnlockNextSlot();
		ChangeEventController.Instance.AddChangeEvent(changeEventFactory.MakeUnlockSlotChangeEvent(userCraftQueue, nextSlotIndex, unlockFavorCost, unlockCurrencyCost));
		return true;
	}

	static bool IsDone (IUserCraftQueueState state) {
		return state.IsInFinishedState() || state.IsFertilized();
	}

	/// <summary>
	/// When the craft at the slot finishes if it still runs: the start time plus the maturities of
	/// the running crafts up to it.
	/// </summary>
	static long FinishTime (IUserCraftQueue userCraftQueue, int slotIndex) {
		long time = userCraftQueue.StartTime;
		for (int i = 0; i <= slotIndex; i++) {
			IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(i);
			if (!IsDone(state)) {
				time += CraftMaturity(state.CraftId);
			}
		}
		return time;
	}

	/// <summary>
	/// The craft's own time left: a craft that waits behind others has its whole maturity left.
	/// </summary>
	int SecondsLeft (IUserCraftQueue userCraftQueue, int slotIndex, long now, CraftMessage craft) {
		return (int)Math.Min(TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, now), craft.maturity);
	}

	static CraftMessage Craft (int craftId) {
		ICraftMessage craft = GameContextModel<CraftDictionaryMessage, CraftList>.Instance.LoadById(craftId);
		return craft != null ? craft.BaseCraft : null;
	}

	static int CraftMaturity (int craftId) {
		CraftMessage craft = Craft(craftId);
		return craft != null ? craft.maturity : 0;
	}

	static CraftMessage CraftAtSlot (IUserCraftQueue userCraftQueue, int slotIndex) {
		IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
		return state != null ? Craft(state.CraftId) : null;
	}

	/// <summary>
	/// Spends the favor and the currency cost together, or nothing when they cannot all be paid.
	/// </summary>
	static bool Pay (int favorCost, ICurrencyCost currencyCost) {
		ICurrencyCost cost = currencyCost ?? NullCurrencyCost.Instance;
		if (favorCost > 0) {
			cost = cost.AddCost(new GameCurrencyCost(SharedConstants.Instance.FavorCurrencyId, favorCost));
		}
		return cost.CurrencyAmounts.Length == 0 || CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(cost);
	}
}

}
