/*
 * Single-bit values Up 1, Down 2, Left 4 and Right 8, so they combine into masks; for example Up
 * plus Right is 9.
 */
namespace Belsavel.Game.Pathfinding
{
	public enum DirectionFlag
	{
		None  = 0,
		Up    = (1 << 0),
		Down  = (1 << 1),
		Left  = (1 << 2),
		Right = (1 << 3),
	}
}
