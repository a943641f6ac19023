using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// A quest built from its message: one task per task message, made by the given factory (the
	/// app's is AppQuestTaskFactory.CreateTask). A quest with no parent is a root of the quest tree.
	/// </summary>
	public class Quest : IQuest
	{
		private readonly List<IQuestTask> _tasks = new List<IQuestTask>();
		private IQuest _parent;

		public Quest(int id, QuestMessage message, Func<QuestTaskMessage, IQuest, IQuestTask> taskFactory)
		{
			Id = id;
			Children = new List<IQuest>();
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
