namespace Belsavel.WorldEvent
{
	/// <summary>
	/// The shared part of a world event.
	/// </summary>
	public class BaseWorldEvent
	{
	}
}
