namespace Belsavel.DisplayNotice.UI
{
	/// <summary>
	/// The daily bonus notice dialog (the handler is told when it collects).
	/// </summary>
	public class DailyBonusNoticeViewController
	{
	}
}
