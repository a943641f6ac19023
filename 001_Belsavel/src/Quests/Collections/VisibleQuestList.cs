using System;
using System.Collections.Generic;

namespace Belsavel.Quests.Collections
{
	/// <summary>
	/// The quests the player sees as current: started (a root, or the child of a complete quest),
	/// not complete and not expired. The QuestManager resets it whenever the quests change.
	/// </summary>
	public class VisibleQuestList
	{
		private static VisibleQuestList _instance;

		public static event Action OnVisibleQuestListReset = delegate {};

		public static VisibleQuestList Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new VisibleQuestList();
				}
				return _instance;
			}
		}

		public List<IQuest> QuestList { get; private set; }

		private VisibleQuestList()
		{
			QuestList = new List<IQuest>();
		}

		public void Reset(IEnumerable<IQuest> quests)
		{
			QuestList = new List<IQuest>();
			foreach (IQuest quest in quests)
			{
				if (quest.IsRoot())
				{
					AddStartedQuests(quest);
				}
			}
			OnVisibleQuestListReset();
		}

		private void AddStartedQuests(IQuest quest)
		{
			if (!quest.IsComplete)
			{
				if (!quest.IsExpired)
				{
					QuestList.Add(quest);
				}
				return;
			}
			for (int i = 0; i < quest.Children.Count; i++)
			{
				AddStartedQuests(quest.Children[i]);
			}
		}
	}
}
