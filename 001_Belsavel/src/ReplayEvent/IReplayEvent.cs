namespace Belsavel.ReplayEvent
{
	/// <summary>
	/// One run (epoch) of the replay event.
	/// </summary>
	public interface IReplayEvent
	{
	}
}
