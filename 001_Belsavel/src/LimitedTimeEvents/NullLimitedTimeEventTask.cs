namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// Stands for "no task": it cannot be completed and has no data.
	/// </summary>
	public class NullLimitedTimeEventTask : ILimitedTimeEventTask
	{
		public static readonly NullLimitedTimeEventTask Instance = new NullLimitedTimeEventTask();

		public int TaskIndex { get { return -1; } }
		public int TaskType { get { return 0; } }

		public bool HasRelevantDataDownloaded()
		{
			return false;
		}

		public bool CanCompleteTask()
		{
			return false;
		}
	}
}
