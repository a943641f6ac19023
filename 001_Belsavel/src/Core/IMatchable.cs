namespace Belsavel.Core
{
	/// <summary>
	/// Something a requirement matcher can be matched against (an event, or another matcher).
	/// </summary>
	public interface IMatchable
	{
	}
}
