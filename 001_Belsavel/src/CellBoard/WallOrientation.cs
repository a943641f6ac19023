/*
 * Lists two wall orientations plus None. Horizontal is value zero, so an orientation field that
 * was never set reads as Horizontal.
 */
namespace Belsavel.CellBoard
{
	public enum WallOrientation
	{
		Horizontal,
		Vertical,
		None
	}
}
