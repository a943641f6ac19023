namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// One task of a limited time event.
	/// </summary>
	public interface ILimitedTimeEventTask
	{
		int TaskIndex { get; }
		int TaskType { get; }

		bool HasRelevantDataDownloaded();
		bool CanCompleteTask();
	}
}
