using System;
using System.Collections.Generic;

namespace Belsavel.Quests
{
	/// <summary>
	/// Holds every quest by id; QuestMapReset fires when the map is rebuilt from new data.
	/// </summary>
	public interface IQuestManager
	{
		Dictionary<int, IQuest> QuestMap { get; }

		event Action QuestMapReset;
	}
}
