namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// The notice dialogs of an event. The names are also the animator triggers of the notice views.
	/// </summary>
	public enum LimitedTimeEventNoticeType
	{
		EventNoticeTypeIntro,
		EventNoticeTypeMainDialog,
		EventNoticeTypeAlmostExpired,
		EventNoticeTypeExpired,
		EventNoticeTypeCompleted,
	}
}
