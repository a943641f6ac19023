namespace Belsavel.DisplayNotice
{
	/// <summary>
	/// A notice's data, handed to its INoticeViewController, which casts it to its own message type.
	/// </summary>
	public interface INoticeMessage
	{
	}
}
