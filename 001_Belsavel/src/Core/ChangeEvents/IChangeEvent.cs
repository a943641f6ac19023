namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// A queued player action: its header carries the queue version and time.
	/// </summary>
	public interface IChangeEvent
	{
		ChangeEventMessage ChangeEventMessage { get; }
	}
}
