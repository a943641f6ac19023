/*
 * Wraps a player's saved global craft queue message and keeps a list of state wrappers parallel to
 * the message's queued crafts, so slot indexes match in both. Slot count and start time read and
 * write straight through to the message. Queue operations are passed, with this object, to the
 * manager from UserGlobalCraftQueueManagerFactory, which is fetched on each call so a replaced
 * manager takes effect at once.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public class UserGlobalCraftQueue : IUserCraftQueue, IUserGlobalCraftQueue
	{
		private UserGlobalCraftQueueMessage _message;
		private List<UserGlobalCraftQueueState> _queuedCrafts;

		public UserGlobalCraftQueue(UserGlobalCraftQueueMessage message)
		{
			_message  = message;
			_queuedCrafts = new List<UserGlobalCraftQueueState>();
			// Builds one state wrapper per stored message, in stored order, so index i here
			// matches index i in the message list.
			for(int i = 0; i < _message.QueuedCrafts.Count; ++i)
			{
				_queuedCrafts.Add(new UserGlobalCraftQueueState(_message.QueuedCrafts[i]));
			}
		}

		public int UnlockedSlotCount
		{
			get
			{
				return _message.unlockedSlots;
			}
			set
			{
				_message.unlockedSlots = value;
			}
		}

		public int QueuedCraftCount
		{
			get
			{
				return _queuedCrafts.Count;
			}
		}

		public IUserCraftQueueState QueuedCraftAtIndex(int slotIndex)
		{
			return _queuedCrafts.GetValueOrDefault(slotIndex, null);
		}

		public void AddQueuedCraft (IUserCraftQueueState queuedCraft)
		{
			// Only UserGlobalCraftQueueState items are accepted; any other implementation is
			// ignored without error. The state adds its own message to the stored list before the
			// wrapper list grows, keeping both lists the same length.
			UserGlobalCraftQueueState globalCraft = queuedCraft as UserGlobalCraftQueueState;
			if(globalCraft == null)
			{
				return;
			}

			globalCraft.AddMessageToList(_message.QueuedCrafts);
			_queuedCrafts.Add(globalCraft);
		}

		public void RemoveQueuedCraftAtIndex (int slotIndex)
		{
			// An index outside the wrapper list does nothing; otherwise the same index is removed
			// from both lists so they stay aligned.
			if(!_queuedCrafts.ContainsIndex(slotIndex))
			{
				return;
			}

			_message.QueuedCrafts.RemoveAt(slotIndex);
			_queuedCrafts.RemoveAt(slotIndex);
		}

		public long StartTime
		{
			get
			{
				return _message.startTime;
			}
			set
			{
				_message.startTime = value;
			}
		}

		public void EnqueueCraft(int craftId)
		{
			var manager = UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager();
			manager.EnqueueCraft(this, UserGlobalCraftQueueStateFactory.GetUserGlobalCraftQueueStateFactory(), craftId);
		}

		public void CompleteCraftsUpToSlot(int slotIndex)
		{
			var manager = UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager();
			manager.CompleteCraftsUpToSlot(this, slotIndex);
		}

		public void FertilizeSlot(int slotIndex, long newStartTime)
		{
			var manager = UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager();
			manager.FertilizeSlot(this, slotIndex, newStartTime);
		}

		public void RemoveCraftAtSlot(int slotIndex)
		{
			var manager = UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager();
			manager.RemoveCraftAtSlot(this, slotIndex);
		}

		public void UnlockNextSlot()
		{
			var manager = UserGlobalCraftQueueManagerFactory.GetUserGlobalCraftQueueManager();
			manager.UnlockNextSlot(this);
		}
		
		public int CraftQueueId
		{
			get
			{
				return _message.craftQueueId;
			}
		}
	}
}
