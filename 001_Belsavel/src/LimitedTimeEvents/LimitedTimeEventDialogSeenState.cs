namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// Bits of LimitedTimeEventProgress.EventDialogSeenFlag, one for each dialog the user has seen.
	/// </summary>
	public enum LimitedTimeEventDialogSeenState
	{
		DialogSeenStateIntro = 1,
		DialogSeenStateAlmostExpired = 2,
		DialogSeenStateExpired = 4,
		DialogSeenStateComplete = 8,
	}
}
