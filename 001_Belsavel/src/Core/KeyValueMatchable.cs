namespace Belsavel.Core
{
	/// <summary>
	/// One matchable entry of an IKeyValueMatchableHolder.
	/// </summary>
	public class KeyValueMatchable : IMatchable
	{
	}
}
