using System.Collections.Generic;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// One queued craft of a shared queue, read from and written to its state message.
	/// </summary>
	public class UserGlobalCraftQueueState : IUserCraftQueueState
	{
		private readonly UserGlobalCraftStateMessage _message;

		public UserGlobalCraftQueueState(UserGlobalCraftStateMessage message)
		{
			_message = message;
		}

		public int CraftId
		{
			get
			{
				return _message.craftId;
			}
		}

		public bool IsInFinishedState()
		{
			return _message.GetState() == UserCraftStateProgress.Complete;
		}

		public bool IsFertilized()
		{
			return _message.GetState() == UserCraftStateProgress.Fertilized;
		}

		public void SetFertilized()
		{
			_message.SetState(UserCraftStateProgress.Fertilized);
		}

		public void SetCompleted()
		{
			_message.SetState(UserCraftStateProgress.Complete);
		}

		/// <summary>
		/// Puts this state's message at the end of a queue message's list.
		/// </summary>
		public void AddMessageToList(List<UserGlobalCraftStateMessage> list)
		{
			list.Add(_message);
		}
	}
}
