/*
 * Game-facing service for global craft queues, addressed by craft queue id. Each action loads the
 * static queue definition from the GlobalCraftQueueList model and the player's record from the
 * UserGlobalCraftQueueList model. It passes them, with the global change-event factory, to the
 * ICraftQueueManager from CraftQueueManagerFactory, and on success raises a static event (for
 * stores, also a game broadcast). Queries walk from a product item to the crafts that make it,
 * then to the queues listing those crafts. Virtual members such as CanEnqueueGlobalCraft,
 * UnlockNextSlotFavorCost and HandleGlobalCraftStored are the points a subclass installed through
 * GlobalCraftQueueManagerFactory can change.
 */
using System;
using System.Collections.Generic;

using Belsavel.CraftQueue;
using Belsavel.Core;
using Belsavel.Crafting;
using Belsavel.Currency;

namespace Belsavel.GlobalCraftQueue
{
	public class GlobalCraftQueueManager : IDisposable, IGlobalCraftQueueManager
	{
		/// <summary>
		/// Slot used when StoreGlobalCraft is called without an index, and the value sent as the
		/// second argument of OnGlobalCraftSlotUnlocked.
		/// </summary>
		protected const int kFirstSlot = 0;

		public GlobalCraftQueueManager()
		{
		}

		/// <summary>
		/// Static, so every manager instance raises the same events and subscribers stay attached
		/// across a manager swap in the factory; each passes the craft queue id first, then the
		/// craft id, except slot unlock, which passes kFirstSlot second.
		/// </summary>
		public static S8Event<int, int> OnGlobalCraftEnqueued = new S8Event<int, int>();
		public static S8Event<int, int> OnGlobalCraftStored = new S8Event<int, int>();
		public static S8Event<int, int> OnGlobalCraftFertilized = new S8Event<int, int>();
		public static S8Event<int, int> OnGlobalCraftSlotUnlocked = new S8Event<int, int>();

		/// <summary>
		/// Called by GlobalCraftQueueManagerFactory when this manager is created or installed;
		/// Dispose is called when another manager replaces it.
		/// </summary>
		public virtual void Initialize()
		{
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Collects the distinct queues that can make the item: every craft producing it
		/// contributes the queues listing that craft, and the set drops repeats. If crafts 10 and
		/// 11 both make the item and queue 5 lists both, queue 5 appears once. Order follows set
		/// enumeration, not craft order.
		/// </summary>
		public List<IGlobalCraftQueue> GlobalCraftQueueIdForProductItemId(int productItemId)
		{
			List<ICraftMessage> crafts = GameContextModel<CraftDictionaryMessage,CraftList>.Instance.GetCraftsWithResult(productItemId);
			HashSet<IGlobalCraftQueue> queueSet = new HashSet<IGlobalCraftQueue>();

			for(int i = 0; i < crafts.Count; ++i)
			{
				ICraftMessage craft = crafts[i];
				List<IGlobalCraftQueue> queuesWithCraft = GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.GetQueuesWithCraft(craft.BaseCraft.craftId);
				queueSet.UnionWith(queuesWithCraft);
			}

			IGlobalCraftQueue[] queueArray = new IGlobalCraftQueue[queueSet.Count];
			queueSet.CopyTo(queueArray);
			return new List<IGlobalCraftQueue>(queueArray);
		}

		public virtual ulong GetCellIdForGlobalCraftQueueId(int globalCraftQueueId)
		{
			return 0;
		}

		/// <summary>
		/// A queue id the player has no record for reaches the shared manager as a null record.
		/// </summary>
		public virtual bool IsCraftQueued(int craftQueueId, int craftId)
		{
			var userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.IsCraftQueued(userGlobalCraftQueue, craftId);
		}

		/// <summary>
		/// Keeps the ids of queues whose definition lists the craft and whose player record
		/// currently has it queued. It goes through the virtual IsCraftQueued, so an override
		/// changes this result too.
		/// </summary>
		public virtual List<int> UserCraftQueueIdsWithCraft(int craftId)
		{
			List<int> queueIds = new List<int>();

			List<IGlobalCraftQueue> craftQueuesWithCraft = GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.GetQueuesWithCraft(craftId);
			for(int i = 0; i < craftQueuesWithCraft.Count; ++i)
			{
				IGlobalCraftQueue globalCraftQueue = craftQueuesWithCraft[i];
				if(this.IsCraftQueued(globalCraftQueue.QueueId, craftId))
				{
					queueIds.Add(globalCraftQueue.QueueId);
				}
			}
				
			return queueIds;
		}

		public virtual int CraftsQueued(int craftId)
		{
			int numCrafts = 0;

			// Counts every occurrence, not every queue: a queue holding crafts [7, 9, 7] adds 2
			// for craft 7, and a second queue holding [7] brings the total to 3.
			List<int> queueIds = UserCraftQueueIdsWithCraft(craftId);
			for(int i = 0; i < queueIds.Count; ++i)
			{
				UserGlobalCraftQueue gcq = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(queueIds[i]);
				// Skips ids whose player record is missing rather than failing.
				if(gcq == null)
				{
					continue;
				}

				for(int j = 0; j < gcq.QueuedCraftCount; ++j)
				{
					IUserCraftQueueState state = gcq.QueuedCraftAtIndex(j);
					if(state.CraftId == craftId)
					{
						++numCrafts;
					}
				}
			}

			return numCrafts;
		}

		/// <summary>
		/// Sums CraftsQueued over each craft that produces the item, so crafts 10 and 11 queued 2
		/// and 1 times give 3.
		/// </summary>
		public virtual int CraftsQueuedWithProductItemId(int itemId)
		{
			List<ICraftMessage> crafts = GameContextModel<CraftDictionaryMessage,CraftList>.Instance.GetCraftsWithResult(itemId);
			int numCrafts = 0;
			for(int i = 0; i  < crafts.Count; ++i)
			{
				ICraftMessage craftMessage = crafts[i];
				numCrafts += this.CraftsQueued(craftMessage.BaseCraft.craftId);
			}

			return numCrafts;
		}

		public long TimeRemainingUntilSlotFinishes(int craftQueueId, int slotIndex, long now)
		{
			var userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.TimeRemainingUntilSlotFinishes(userGlobalCraftQueue, slotIndex, now);
		}

		/// <summary>
		/// Returns -1 when no queue makes the item, when the player has no record for the chosen
		/// queue, or when none of its crafts produce the item. Only the queue GetFirst picks from
		/// the distinct list is searched, and only the slot of the first matching craft is timed:
		/// for queued crafts [A, B] where B makes the item, slot 1 is timed.
		/// </summary>
		public long TimeRemainingUntilItemCrafted(int itemId)
		{
			List<IGlobalCraftQueue> globalCraftQueues = this.GlobalCraftQueueIdForProductItemId(itemId);
			int queueId = 0;
			long timeRemaining = -1;
			if(globalCraftQueues.Count > 0)
			{
				queueId = globalCraftQueues.GetFirst().QueueId;
				var userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(queueId);
				if(userGlobalCraftQueue != null)
				{
					for(int i = 0; i < userGlobalCraftQueue.QueuedCraftCount; ++i)
					{
						IUserCraftQueueState queueState = userGlobalCraftQueue.QueuedCraftAtIndex(i);
						// Null slot entries are passed over but still count toward the index i
						// used for the time lookup.
						if(queueState == null)
						{
							continue;
						}

						int craftId = queueState.CraftId;
						ICraftMessage craftMessage = GameContextModel<CraftDictionaryMessage,CraftList>.Instance.LoadById(craftId);

						if(craftMessage != null && craftMessage.BaseCraft.product.itemId == itemId)
						{
							timeRemaining = TimeRemainingUntilSlotFinishes(queueId, i, TimeUtils.Now);
							break;
						}
					}
				}
			}

			return timeRemaining;
		}

		public Dictionary<int, long> GetTimeRemainingForSlots(int craftQueueId, long now)
		{
			var userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.GetTimeRemainingForSlots(userGlobalCraftQueue, now);
		}

		/// <summary>
		/// Virtual gate checked before any model lookup in EnqueueGlobalCraft; this base version
		/// allows every request.
		/// </summary>
		public virtual bool CanEnqueueGlobalCraft(int craftQueueId, int craftId, long now)
		{
			return true;
		}

		/// <summary>
		/// The shared manager decides whether the enqueue happens; OnGlobalCraftEnqueued fires only
		/// when it reports success.
		/// </summary>
		public bool EnqueueGlobalCraft(int craftQueueId, int craftId)
		{
			long now = TimeUtils.Now;
			if(!this.CanEnqueueGlobalCraft(craftQueueId, craftId, now))
			{
				return false;
			}

			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager 				= CraftQueueManagerFactory.GetCraftQueueManager();
			bool success = craftQueueManager.EnqueueCraft(globalCraftQueueMessage, userGlobalCraftQueueMessage, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), craftId);

			if(success)
			{
				OnGlobalCraftEnqueued.Invoke(craftQueueId, craftId);
			}
			return success;
		}

		public int GetFertilizeFavorCost(int craftQueueId, int slotIndex, long now)
		{
			UserGlobalCraftQueue userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.GetFertilizeFavorCost(userGlobalCraftQueue, slotIndex, now);
		}

		public ICurrencyCost GetFertilizeCurrencyCost(int craftQueueId, int slotIndex, long now)
		{
			var userGlobalCraftQueue = GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.GetFertilizeCurrencyCost(userGlobalCraftQueue, slotIndex, now);
		}

		public bool CanFertilizeGlobalCraft(int craftQueueId, int slotIndex, long now)
		{
			return true;
		}

		/// <summary>
		/// The favor and currency costs are computed with the same timestamp that was passed to the
		/// gate, so all three use one moment even if time moves on during the call.
		/// </summary>
		public bool FertilizeGlobalCraft(int craftQueueId, int slotIndex)
		{
			long now 			= TimeUtils.Now;
			if(!CanFertilizeGlobalCraft(craftQueueId, slotIndex, now))
			{
				return false;
			}

			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			int cost = GetFertilizeFavorCost(craftQueueId, slotIndex, now);
			ICurrencyCost currencyCost = this.GetFertilizeCurrencyCost(craftQueueId, slotIndex, now);

			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			bool success = craftQueueManager.FertilizeCraft(globalCraftQueueMessage, userGlobalCraftQueueMessage, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), slotIndex, cost, currencyCost);

			if(success)
			{
				// Reads the craft id back from the slot after the manager succeeds, so the event
				// reports whatever craft is at that index at that point.
				IUserCraftQueueState state = userGlobalCraftQueueMessage.QueuedCraftAtIndex(slotIndex);
				int craftId = state.CraftId;
				OnGlobalCraftFertilized.Invoke(craftQueueId, craftId);
			}

			return success;
		}

		public bool CanStoreGlobalCraft(int craftQueueId, int slotIndex, long now)
		{
			return true;
		}

		/// <summary>
		/// Craft id and product are read from the slot before StoreCraft runs, so the hook, event
		/// and broadcast describe the craft that was in the slot when the call started.
		/// </summary>
		public bool StoreGlobalCraft(int craftQueueId, int slotIndex = kFirstSlot)
		{
			long now = TimeUtils.Now;
			if(!CanStoreGlobalCraft(craftQueueId, slotIndex, now))
			{
				return false;
			}

			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);

			int craftId 					= userGlobalCraftQueueMessage.QueuedCraftAtIndex(slotIndex).CraftId;
			ICraftMessage craft 			= GameContextModel<CraftDictionaryMessage,CraftList>.Instance [craftId];
			CraftProductMessage product 	= craft.BaseCraft.product;
			ICraftQueueManager craftQueueManager 				= CraftQueueManagerFactory.GetCraftQueueManager();
			bool success 	= craftQueueManager.StoreCraft(globalCraftQueueMessage, userGlobalCraftQueueMessage, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), slotIndex);
			if(success)
			{
				// Order on success: the subclass hook first, then OnGlobalCraftStored, then the
				// HarvestGlobalCraftProductEvent broadcast carrying the product item id.
				HandleGlobalCraftStored(craftQueueId, craftId, product);
				OnGlobalCraftStored.Invoke(craftQueueId, craftId);
				Belsavel.Game.EventManager.Broadcast(new Belsavel.Events.HarvestGlobalCraftProductEvent(product.itemId));
			}

			return success;
		}

		/// <summary>
		/// Subclass hook run after a successful store and before the store event; this base version
		/// does nothing.
		/// </summary>
		protected virtual void HandleGlobalCraftStored(int craftQueueId, int craftId, CraftProductMessage productMessage)
		{
		}

		public virtual int UnlockNextSlotFavorCost(int craftQueueId)
		{
			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);

			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			int favorCost = craftQueueManager.UnlockNextSlotFavorCost(globalCraftQueueMessage, userGlobalCraftQueueMessage);

			return favorCost;
		}

		public ICurrencyCost UnlockNextSlotCurrencyCost(int craftQueueId)
		{
			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);

			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			return craftQueueManager.UnlockNextSlotCurrencyCost(globalCraftQueueMessage, userGlobalCraftQueueMessage);
		}

		public virtual bool CanUnlockNextSlot(int craftQueueId)
		{
			return true;
		}

		/// <summary>
		/// Gated by the virtual CanUnlockNextSlot and charged with costs from
		/// UnlockNextSlotFavorCost, which a subclass can override, and from
		/// UnlockNextSlotCurrencyCost. Both costs are taken before the manager call.
		/// </summary>
		public bool UnlockNextSlot(int craftQueueId)
		{
			if(!CanUnlockNextSlot(craftQueueId))
			{
				return false;
			}

			IGlobalCraftQueue globalCraftQueueMessage 			= GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
			UserGlobalCraftQueue userGlobalCraftQueueMessage 	= GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(craftQueueId);
			int favorCost = UnlockNextSlotFavorCost(craftQueueId);
			ICurrencyCost currencyCost = UnlockNextSlotCurrencyCost(craftQueueId);

			ICraftQueueManager craftQueueManager = CraftQueueManagerFactory.GetCraftQueueManager();
			bool success = craftQueueManager.UnlockNextSlot(globalCraftQueueMessage, userGlobalCraftQueueMessage, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), favorCost, currencyCost);

			if(success)
			{
				OnGlobalCraftSlotUnlocked.Invoke(craftQueueId, kFirstSlot);
			}
			return success;
		}

		/// <summary>
		/// Calls the single-id version for each id in list order; a duplicate id is harmless
		/// because the second call sees the record the first one added.
		/// </summary>
		public void AddGlobalCraftQueuesIfMissing(List<int> craftQueueIds)
		{
			for (int i = 0; i < craftQueueIds.Count; ++i)
			{
				int craftQueueId = craftQueueIds[i];
				this.AddIndividualGlobalCraftQueueIfMissing(craftQueueId);
			}
		}

		/// <summary>
		/// Creates a player record only for ids not already present, so this method leaves existing
		/// progress untouched. The new record starts with the definition's initial slot count and a
		/// start time of 0.
		/// </summary>
		public void AddIndividualGlobalCraftQueueIfMissing(int craftQueueId)
		{
			if(!GameContextModel<UserGlobalCraftQueueDictionaryMessage,UserGlobalCraftQueueList>.Instance.ContainsKey(craftQueueId))
			{
				IGlobalCraftQueue baseGlobalCraftQueue 		 = GameContextModel<GlobalCraftQueueDictionaryMessage,GlobalCraftQueueList>.Instance.LoadById(craftQueueId);
				UserGlobalCraftQueueMessage userGlobalCraftQueueMessage  = new UserGlobalCraftQueueMessage();

				userGlobalCraftQueueMessage.craftQueueId = craftQueueId;
				userGlobalCraftQueueMessage.unlockedSlots = baseGlobalCraftQueue.InitialQueueSlots;
				userGlobalCraftQueueMessage.startTime    = 0;

				GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>.Instance.UpdateOrAddUserGlobalCraftQueue(userGlobalCraftQueueMessage);
			}
		}

		/// <summary>
		/// A missing record counts as full; otherwise the queue is full once queued crafts reach
		/// the unlocked slot count, for example 3 queued in 3 unlocked slots.
		/// </summary>
		public bool IsGlobalCraftQueueFull(int globalCraftQueueId)
		{
			var userGlobalCraftQueueMessage = GameContextModel<UserGlobalCraftQueueDictionaryMessage,UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(globalCraftQueueId);
			if(userGlobalCraftQueueMessage == null)
			{
				return true;
			}

			return userGlobalCraftQueueMessage.QueuedCraftCount >= userGlobalCraftQueueMessage.UnlockedSlotCount;
		}

		/// <summary>
		/// A missing record or zero unlocked slots counts as locked.
		/// </summary>
		public bool IsGlobalCraftQueueLocked(int globalCraftQueueId)
		{
			var userGlobalCraftQueueMessage = GameContextModel<UserGlobalCraftQueueDictionaryMessage,UserGlobalCraftQueueList>.Instance.LoadByCraftQueueId(globalCraftQueueId);
			if(userGlobalCraftQueueMessage == null)
			{
				return true;
			}

			if(userGlobalCraftQueueMessage.UnlockedSlotCount == 0)
			{
				return true;
			}

			return false;
		}
	}
}
