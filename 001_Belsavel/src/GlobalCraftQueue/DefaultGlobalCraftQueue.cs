/*
 * Wraps one static global craft queue definition message and reads every property through its
 * BaseGlobalCraftQueue, so SetupWithMessage must run before any property or method is used. The
 * only derived state is a currency cost for slot unlocks, built on first request and kept for
 * later calls.
 */
using System;
using Belsavel.Core;
using Belsavel.Crafting;
using Belsavel.CraftQueue;
using Belsavel.Currency;

namespace Belsavel.GlobalCraftQueue
{
	public class DefaultGlobalCraftQueue : ICraftQueue, IGlobalCraftQueue
	{
		private IGlobalCraftQueueMessage _message;

		private GameCurrencyCost _unlockSlotCurrencyCost;

		public DefaultGlobalCraftQueue()
		{
		}

		public int InitialQueueSlots
		{
			get
			{
				return _message.BaseGlobalCraftQueue.initialQueueSlots;
			}
		}

		public int MaxQueueSlots
		{
			get
			{
				return _message.BaseGlobalCraftQueue.maxQueueSlots;
			}
		}

		public int[] Crafts
		{
			get
			{
				return _message.BaseGlobalCraftQueue.crafts;
			}
		}

		/// <summary>
		/// True when craftId appears in the definition's crafts array: for crafts [4, 8], craftId 8
		/// is found at index 1 and gives true, while craftId 5 gives -1 and false.
		/// </summary>
		public bool CanMakeCraft(int craftId)
		{
			return Array.IndexOf(Crafts, craftId) > -1;
		}

		public int UnlockSlotFavorCost(int slotIndex)
		{
			return _message.BaseGlobalCraftQueue.queueSlotUnlockCost.favorCost;
		}

		/// <summary>
		/// With no currency amount group this returns the shared NullCurrencyCost instance;
		/// otherwise the GameCurrencyCost is built on the first call and reused, and
		/// SetupWithMessage does not clear it.
		/// </summary>
		public ICurrencyCost UnlockSlotCurrencyCost(int slotIndex)
		{
			if(_message.BaseGlobalCraftQueue.queueSlotUnlockCost.currencyAmountGroup == null)
			{
				return NullCurrencyCost.Instance;
			}

			if(_unlockSlotCurrencyCost == null)
			{
				_unlockSlotCurrencyCost = new GameCurrencyCost(_message.BaseGlobalCraftQueue.queueSlotUnlockCost.currencyAmountGroup);
			}

			return _unlockSlotCurrencyCost;
		}

		public void SetupWithMessage(IGlobalCraftQueueMessage message)
		{
			_message = message;
		}

		public int QueueId
		{
			get
			{
				return _message.BaseGlobalCraftQueue.id;
			}
		}

		public int Category
		{
			get
			{
				return _message.BaseGlobalCraftQueue.category;
			}
		}

		public int Subcategory
		{
			get
			{
				return _message.BaseGlobalCraftQueue.subcategory;
			}
		}

		public string Name
		{
			get
			{
				return _message.BaseGlobalCraftQueue.name;
			}
		}
	}
}
