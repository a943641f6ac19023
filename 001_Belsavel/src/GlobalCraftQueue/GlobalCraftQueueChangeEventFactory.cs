using Belsavel.Core.ChangeEvents;
using Belsavel.CraftQueue;
using Belsavel.Currency;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// Makes the server events of the shared craft queue actions. The messages carry no fields of
	/// their own (the type model writes none), so the arguments are not recorded in them.
	/// </summary>
	public class GlobalCraftQueueChangeEventFactory : ICraftQueueChangeEventFactory
	{
		private static ICraftQueueChangeEventFactory _factory;

		/// <summary>
		/// One factory for the whole app, made on first use.
		/// </summary>
		public static ICraftQueueChangeEventFactory GetGlobalCraftQueueChangeEventFactory()
		{
			if (_factory == null)
			{
				_factory = new GlobalCraftQueueChangeEventFactory();
			}
			return _factory;
		}

		public IChangeEvent MakeEnqueueCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex)
		{
			return new EnqueueGlobalCraftChangeEventMessage();
		}

		public IChangeEvent MakeFertilizeCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost)
		{
			return new FertilizeGlobalCraftChangeEventMessage();
		}

		public IChangeEvent MakeStoreCraftChangeEvent(IUserCraftQueue userCraftQueue, int craftId, int itemId, int quantity, int slotIndex)
		{
			return new StoreGlobalCraftChangeEventMessage();
		}

		public IChangeEvent MakeUnlockSlotChangeEvent(IUserCraftQueue userCraftQueue, int nextSlotIndex, int favorCost, ICurrencyCost currencyCost)
		{
			return new UnlockGlobalCraftSlotChangeEventMessage();
		}
	}
}
