using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// The shared craft queue definitions, by queue id, each read through a DefaultGlobalCraftQueue
	/// rebuilt whenever the data changes.
	/// </summary>
	public class GlobalCraftQueueList : GameContextModel<GlobalCraftQueueDictionaryMessage, GlobalCraftQueueList>
	{
		private readonly Dictionary<int, IGlobalCraftQueue> _queues = new Dictionary<int, IGlobalCraftQueue>();

		/// <summary>
		/// Null for an unknown id.
		/// </summary>
		public IGlobalCraftQueue LoadById(int craftQueueId)
		{
			return _queues.GetValueOrDefault(craftQueueId);
		}

		/// <summary>
		/// The queues that can make the craft.
		/// </summary>
		public List<IGlobalCraftQueue> GetQueuesWithCraft(int craftId)
		{
			List<IGlobalCraftQueue> queues = new List<IGlobalCraftQueue>();
			foreach (IGlobalCraftQueue queue in _queues.Values)
			{
				if (queue.Crafts != null && queue.CanMakeCraft(craftId))
				{
					queues.Add(queue);
				}
			}
			return queues;
		}

		protected override void HandleDataUpdated(GlobalCraftQueueDictionaryMessage data)
		{
			_queues.Clear();

			if (data == null || data.data == null)
			{
				return;
			}

			foreach (KeyValuePair<int, GlobalCraftQueueMessage> entry in data.data)
			{
				DefaultGlobalCraftQueue queue = new DefaultGlobalCraftQueue();
				queue.SetupWithMessage(entry.Value);
				_queues.Add(entry.Key, queue);
			}
		}
	}
}
