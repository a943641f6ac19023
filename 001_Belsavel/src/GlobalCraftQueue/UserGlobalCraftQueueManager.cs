/*
 * Global-queue implementation of IUserCraftQueueManager that adds no rules of its own: each method
 * fetches the general manager from UserCraftQueueManagerFactory on that call and forwards the same
 * arguments unchanged. UserGlobalCraftQueue reaches it through UserGlobalCraftQueueManagerFactory,
 * so global queues follow whatever general manager is installed at the time of each call.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public class UserGlobalCraftQueueManager : IUserCraftQueueManager
	{
		public UserGlobalCraftQueueManager()
		{
		}

		public void EnqueueCraft(IUserCraftQueue userCraftQueue, IUserCraftQueueStateFactory factory, int craftId)
		{
			var userCraftQueueManager = UserCraftQueueManagerFactory.GetUserCraftQueueManager();
			userCraftQueueManager.EnqueueCraft(userCraftQueue, factory, craftId);
		}

		public void CompleteCraftsUpToSlot(IUserCraftQueue userCraftQueue, int slotIndex)
		{
			var userCraftQueueManager = UserCraftQueueManagerFactory.GetUserCraftQueueManager();
			userCraftQueueManager.CompleteCraftsUpToSlot(userCraftQueue, slotIndex);
		}

		public void FertilizeSlot(IUserCraftQueue userCraftQueue, int slotIndex, long newStartTime)
		{
			var userCraftQueueManager = UserCraftQueueManagerFactory.GetUserCraftQueueManager();
			userCraftQueueManager.FertilizeSlot(userCraftQueue, slotIndex, newStartTime);
		}

		public void RemoveCraftAtSlot(IUserCraftQueue userCraftQueue, int slotIndex)
		{
			var userCraftQueueManager = UserCraftQueueManagerFactory.GetUserCraftQueueManager();
			userCraftQueueManager.RemoveCraftAtSlot(userCraftQueue, slotIndex);
		}

		public void UnlockNextSlot(IUserCraftQueue userCraftQueue)
		{
			var userCraftQueueManager = UserCraftQueueManagerFactory.GetUserCraftQueueManager();
			userCraftQueueManager.UnlockNextSlot(userCraftQueue);
		}
	}
}
