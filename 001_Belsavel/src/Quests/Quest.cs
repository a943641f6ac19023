using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	/// <summary>
	/// A quest built from its message: one task per task message, made by the given factory (the
	/// app's is AppQuestTaskFactory.CreateTask). A quest with no parent is a root of the quest tree.
	/// It is complete once every task has reached its target; its rewards are the currency reward
	/// of the message, one reward per currency.
	/// </summary>
	public class Quest : IQuest
	{
		private readonly List<IQuestTask> _tasks = new List<IQuestTask>();
		private readonly QuestMessage _message;
		private IQuest _parent;

		public Quest(int id, QuestMessage message, Func<QuestTaskMessage, IQuest, IQuestTask> taskFactory)
		{
			Id = id;
			_message = message;
			Children = new List<IQuest>();
			Rewards = new List<IReward>();
			IsNew = true;
			ICurrencyAmount[] amounts = message.GetCurrencyReward().CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
				Rewards.Add(new CurrencyReward(amounts[i]));
			if (message.tasks == null)
				return;
			for (int i = 0; i < message.tasks.Length; i++)
			{
				IQuestTask task = taskFactory(message.tasks[i], this);
				if (task != null)
					_tasks.Add(task);
			}
		}

		public int Id { get; private set; }
		public List<IQuest> Children { get; private set; }
		public List<IQuestTask> Tasks { get { return _tasks; } }
		public List<IReward> Rewards { get; private set; }
		public bool IsNew { get; set; }
		public bool SeenComplete { get; set; }

		public bool IsCrossPromoQuest
		{
			get
			{
				for (int i = 0; i < _tasks.Count; i++)
				{
					if (_tasks[i].IsCrossPromoQuestTask)
						return true;
				}
				return false;
			}
		}

		public bool IsComplete { get { return CanComplete(); } }

		public bool IsTimeDependent { get { return _message.endTime > 0; } }

		public bool IsExpired { get { return IsTimeDependent && TimeUtils.Now >= _message.endTime; } }

		public bool HasExpiredView { get { return _message.expiredView != null; } }

		public QuestMessage GetData()
		{
			return _message;
		}

		public long GetTimeRemaining()
		{
			if (!IsTimeDependent)
				return 0;
			long remaining = _message.endTime - TimeUtils.Now;
			return remaining > 0 ? remaining : 0;
		}

		public bool CanComplete()
		{
			if (_tasks.Count == 0)
				return false;
			for (int i = 0; i < _tasks.Count; i++)
			{
				if (!_tasks[i].IsComplete)
					return false;
			}
			return true;
		}

		public void AddChild(Quest child)
		{
			child._parent = this;
			Children.Add(child);
		}

		public bool IsRoot()
		{
			return _parent == null;
		}

		public List<IQuestTask> GetTasksWithType(QuestTaskType taskType)
		{
			List<IQuestTask> tasks = new List<IQuestTask>();
			for (int i = 0; i < _tasks.Count; i++)
			{
				if (_tasks[i].GetData().taskType == taskType.GetIntValue())
					tasks.Add(_tasks[i]);
			}
			return tasks;
		}
	}
}
