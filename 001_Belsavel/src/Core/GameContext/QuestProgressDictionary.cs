using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's progress per quest (game-context "QuestProgress"), by quest id.
	/// </summary>
	public class QuestProgressDictionary : GameContextModel<QuestProgressMessage, QuestProgressDictionary>
	{
		private readonly Dictionary<int, UserProgressMessage> _progressByQuestId = new Dictionary<int, UserProgressMessage>();

		/// <summary>
		/// An empty progress (started at time 0) for a quest the player has none in.
		/// </summary>
		public UserProgressMessage GetProgressForQuest(int questId)
		{
			UserProgressMessage progress;
			if (_progressByQuestId.TryGetValue(questId, out progress))
			{
				return progress;
			}
			return new UserProgressMessage { questId = questId };
		}

		protected override void HandleDataUpdated(QuestProgressMessage data)
		{
			_progressByQuestId.Clear();
			if (data == null || data.quests == null)
			{
				return;
			}
			for (int i = 0; i < data.quests.Length; i++)
			{
				_progressByQuestId[data.quests[i].questId] = data.quests[i];
			}
		}
	}
}
