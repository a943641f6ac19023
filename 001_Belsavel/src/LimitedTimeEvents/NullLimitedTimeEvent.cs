namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// Stands for "no event": never upcoming, active or expired, with no tasks and a progress
	/// that belongs to no stored entry.
	/// </summary>
	public class NullLimitedTimeEvent : ILimitedTimeEvent
	{
		public static readonly NullLimitedTimeEvent Instance = new NullLimitedTimeEvent();

		public int EventId { get { return 0; } }
		public int StartTime { get { return 0; } }
		public int EndTime { get { return 0; } }
		public int MinLevel { get { return 0; } }

		public bool IsUpcomingEvent()
		{
			return false;
		}

		public bool IsActiveEvent()
		{
			return false;
		}

		public bool IsAlmostExpiredEvent()
		{
			return false;
		}

		public bool IsExpiredEvent()
		{
			return false;
		}

		public bool HasUserStarted()
		{
			return false;
		}

		public LimitedTimeEventProgress GetEventProgress()
		{
			return new LimitedTimeEventProgress(new LimitedTimeEventProgressMessage());
		}

		public int GetTaskCount()
		{
			return 0;
		}

		public ILimitedTimeEventTask GetTaskAtIndex(int taskIndex)
		{
			return NullLimitedTimeEventTask.Instance;
		}
	}
}
