/*
 * Global craft queues addressed by queue id and slot index; IGlobalCraftQueue is an ICraftQueue
 * set up from a message, with id, category, subcategory and name. The manager reports favor costs
 * and time left per slot, slot unlocking, cell ids, and which queues hold a craft or product item.
 * It enqueues, fertilizes and stores crafts, adds missing queues, and reports full or locked
 * queues.
 */
namespace Belsavel.GlobalCraftQueue
{
    using System;
    using System.Collections.Generic;
    using CraftQueue;
    using Belsavel.Items;

    public interface IGlobalCraftQueue : ICraftQueue
    {
        void SetupWithMessage(IGlobalCraftQueueMessage message);
        int QueueId { get; }
        int Category { get; }
        int Subcategory { get; }
        string Name { get; }
    }

    public interface IGlobalCraftQueueManager : IDisposable
    {
        void Initialize();

        /// <summary>
        /// Slot cost and time queries take now as a parameter so the caller picks the clock;
        /// TimeRemainingUntilItemCrafted takes no time.
        /// </summary>
        int GetFertilizeFavorCost(int craftQueueId, int slotIndex, long now);

        long TimeRemainingUntilSlotFinishes(int craftQueueId, int slotIndex, long now);
        long TimeRemainingUntilItemCrafted(int itemId);
        Dictionary<int, long> GetTimeRemainingForSlots(int craftQueueId, long now);

        bool CanUnlockNextSlot(int craftQueueId);
        int UnlockNextSlotFavorCost(int craftQueueId);

        ulong GetCellIdForGlobalCraftQueueId(int craftQueueId);

        bool IsCraftQueued(int craftQueueId, int craftId);
        List<int> UserCraftQueueIdsWithCraft(int craftId);
        int CraftsQueued(int craftId);
        int CraftsQueuedWithProductItemId(int itemId);
        List<IGlobalCraftQueue> GlobalCraftQueueIdForProductItemId(int itemId);

        bool EnqueueGlobalCraft(int craftQueueId, int craftId);
        bool FertilizeGlobalCraft(int craftQueueId, int slotIndex);
        bool StoreGlobalCraft(int craftQueueId, int slotIndex = 0);

        bool UnlockNextSlot(int craftQueueId);

        void AddGlobalCraftQueuesIfMissing(List<int> craftQueueIds);
        void AddIndividualGlobalCraftQueueIfMissing(int craftQueueId);

        bool IsGlobalCraftQueueFull(int globalCraftQueueId);
        bool IsGlobalCraftQueueLocked(int globalCraftQueueId);
    }
}
