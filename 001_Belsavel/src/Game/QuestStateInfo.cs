/*
 * Pairs a quest with the animator trigger name its list row fires.
 */
using Belsavel.Quests;

namespace Belsavel.Game
{
	public struct QuestStateInfo
	{
		public readonly string stateTrigger;
		public readonly IQuest quest;

		public QuestStateInfo(string state, IQuest quest)
		{
			stateTrigger = state;
			this.quest = quest;
		}
	}
}
