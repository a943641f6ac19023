namespace Belsavel.Quests
{
	/// <summary>
	/// The kind of a quest task, identified by its number (QuestTaskMessage.taskType); the app adds
	/// its kinds in AppQuestTaskType. Two instances with the same number are the same kind.
	/// </summary>
	public class QuestTaskType
	{
		/// <summary>
		/// The cross-promo kinds: install another of the maker's games, or reach a level in it.
		/// </summary>
		public static readonly QuestTaskType QuestTaskInstallBinary = new QuestTaskType(1);
		public static readonly QuestTaskType QuestTaskLevelUpBinary = new QuestTaskType(2);

		private readonly int _value;

		public QuestTaskType(int value)
		{
			_value = value;
		}

		public int GetIntValue()
		{
			return _value;
		}

		public override bool Equals(object obj)
		{
			QuestTaskType other = obj as QuestTaskType;
			return other != null && other._value == _value;
		}

		public override int GetHashCode()
		{
			return _value;
		}
	}
}
