namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// An event that runs from StartTime to EndTime (server seconds) for users from MinLevel on,
	/// made of tasks done one after another.
	/// </summary>
	public interface ILimitedTimeEvent
	{
		int EventId { get; }
		int StartTime { get; }
		int EndTime { get; }
		int MinLevel { get; }

		bool IsUpcomingEvent();
		bool IsActiveEvent();
		bool IsAlmostExpiredEvent();
		bool IsExpiredEvent();
		bool HasUserStarted();
		LimitedTimeEventProgress GetEventProgress();
		int GetTaskCount();
		ILimitedTimeEventTask GetTaskAtIndex(int taskIndex);
	}
}
