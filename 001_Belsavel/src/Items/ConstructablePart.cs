namespace Belsavel.Items
{
	/// <summary>
	/// A part needed to construct an item.
	/// </summary>
	public class ConstructablePart
	{
	}
}
