namespace Belsavel.Core
{
	/// <summary>
	/// A rectangle of whole grid cells.
	/// </summary>
	public struct IntRect
	{
	}
}
