namespace Belsavel.DecorationNodes
{
	/// <summary>
	/// A decoration node's data.
	/// </summary>
	public interface IDecorationNodeMessage
	{
	}
}
