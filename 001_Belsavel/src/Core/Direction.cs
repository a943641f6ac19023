namespace Belsavel.Core
{
	/// <summary>
	/// Side of a target, e.g. where an arrow or a tooltip sits. Down is the same value as DOWN.
	/// </summary>
	public enum Direction
	{
		UP,
		DOWN,
		LEFT,
		RIGHT,
		Down = DOWN
	}
}
