using System;
using System.Collections.Generic;

namespace Belsavel.Quests
{
	/// <summary>
	/// Holds the player's quests by id; Initialize (once, at the start) sets up the empty map.
	/// Quests enter it once the quest list model and the app's task factory are in the build.
	/// </summary>
	public class QuestManager : Singleton<QuestManager>, IQuestManager
	{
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
	}
}
