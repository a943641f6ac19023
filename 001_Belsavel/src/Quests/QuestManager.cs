using System;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Quests.Collections;

namespace Belsavel.Quests
{
	/// <summary>
	/// Holds the player's quests by id; Initialize (once, at the start) sets up the empty map, and
	/// ResetQuests rebuilds it from the quest messages (a quest whose parentId names another quest
	/// follows that one). A quest is started when it is a root or its parent is complete; the tasks
	/// of started, incomplete quests listen to the game events. When the last task of a quest
	/// completes, the quest completes: its rewards are applied, the server told, OnQuestComplete raised and its children start (OnQuestStarted).
	/// </summary>
	public class QuestManager : Singleton<QuestManager>, IQuestManager
	{
		public static event Action<IQuest> OnQuestComplete = delegate {};
		public static event Action<IQuest> OnQuestStarted = delegate {};

		public Dictionary<int, IQuest> QuestMap { get; private set; }

		public event Action QuestMapReset = delegate {};

		public void Initialize()
		{
			if (QuestMap != null)
			{
				return;
			}
			QuestMap = new Dictionary<int, IQuest>();
			QuestMapReset();
		}

		public void ResetQuests(IList<QuestMessage> messages, Func<QuestTaskMessage, IQuest, IQuestTask> taskFactory)
		{
			if (QuestMap != null)
			{
				foreach (IQuest quest in QuestMap.Values)
				{
					DetachTasks(quest);
				}
			}

			Dictionary<int, IQuest> questMap = new Dictionary<int, IQuest>();
			for (int i = 0; i < messages.Count; i++)
			{
				questMap[messages[i].id] = new Quest(messages[i].id, messages[i], taskFactory);
			}
			foreach (IQuest quest in questMap.Values)
			{
				IQuest parent;
				if (questMap.TryGetValue(quest.GetData().parentId, out parent) && parent != quest)
				{
					((Quest)parent).AddChild((Quest)quest);
				}
			}
			QuestMap = questMap;

			foreach (IQuest quest in QuestMap.Values)
			{
				if (quest.IsRoot())
				{
					StartQuest(quest, false);
				}
			}

			QuestMapReset();
			VisibleQuestList.Instance.Reset(QuestMap.Values);
		}

		public Quest LoadQuestById(int questId)
		{
			IQuest quest;
			if (QuestMap == null || !QuestMap.TryGetValue(questId, out quest))
			{
				return null;
			}
			return quest as Quest;
		}

		public Dictionary<int, IQuest> GetCompletedQuests()
		{
			Dictionary<int, IQuest> completed = new Dictionary<int, IQuest>();
			if (QuestMap == null)
			{
				return completed;
			}
			foreach (KeyValuePair<int, IQuest> pair in QuestMap)
			{
				if (pair.Value.IsComplete)
				{
					completed.Add(pair.Key, pair.Value);
				}
			}
			return completed;
		}

		/// <summary>
		/// Called by a task that has just reached its target.
		/// </summary>
		public void HandleTaskComplete(IQuest quest)
		{
			if (!quest.CanComplete())
			{
				return;
			}

			DetachTasks(quest);
			// The quest's rewards are given once it completes, and the server told.
			for (int i = 0; i < quest.Rewards.Count; i++)
			{
				quest.Rewards[i].Apply();
			}
			ChangeEventController.Instance.AddChangeEvent(new QuestCompleteChangeEventMessage());
			OnQuestComplete(quest);
			for (int i = 0; i < quest.Children.Count; i++)
			{
				StartQuest(quest.Children[i], true);
			}
			if (QuestMap != null)
			{
				VisibleQuestList.Instance.Reset(QuestMap.Values);
			}
		}

		/// <summary>
		/// A complete quest starts its children in turn, so a chain resumes where the player is.
		/// </summary>
		private void StartQuest(IQuest quest, bool announce)
		{
			for (int i = 0; i < quest.Tasks.Count; i++)
			{
				quest.Tasks[i].UpdateProgress();
			}

			if (quest.IsComplete)
			{
				for (int i = 0; i < quest.Children.Count; i++)
				{
					StartQuest(quest.Children[i], announce);
				}
				return;
			}

			for (int i = 0; i < quest.Tasks.Count; i++)
			{
				quest.Tasks[i].AttachToEvents();
			}
			if (announce)
			{
				OnQuestStarted(quest);
			}
		}

		/// <summary>
		/// A manager taken down (a scene reset) leaves no task of its quests listening.
		/// </summary>
		protected override void OnDestroy()
		{
			if (QuestMap != null)
			{
				foreach (IQuest quest in QuestMap.Values)
				{
					DetachTasks(quest);
				}
			}
			base.OnDestroy();
		}

		private void DetachTasks(IQuest quest)
		{
			for (int i = 0; i < quest.Tasks.Count; i++)
			{
				quest.Tasks[i].DetachFromEvents();
			}
		}
	}
}
