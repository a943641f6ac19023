namespace Belsavel.Expansion
{
	/// <summary>
	/// A board expansion's data.
	/// </summary>
	public interface IExpansionMessage
	{
	}
}
